using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Dapper;
using PrintEtiket.Library;
using PrintEtiket.Model.Pelnetix;

namespace PrintEtiket.Pelnetix
{
    /// <summary>
    /// Search of the Pelnetix lists; hands back the row chosen (SanadNoe for Noe). The two filters
    /// narrow the lists that depend on an earlier choice; the lists read so far take none.
    /// </summary>
    public class FrmSearchPelnetix : SearchFormBase
    {
        public event EventHandler<object> SearchCompleted;

        public FrmSearchPelnetix(PelnetixEnums.SearchType searchType, object filter1, object filter2) : base("جستجو")
        {
            using (var db = new SqlConnection(AppUtility.GetConnectionString()))
            {
                gridControl1.DataSource = searchType == PelnetixEnums.SearchType.Noe
                    ? db.Query<SanadNoe>("Select Code, Sharh From Marketing.SanadNoe order by Code").ToList()
                    : (object)new List<object>();
            }
        }

        protected override void Choose(object row)
        {
            SearchCompleted?.Invoke(this, row);
        }
    }
}
