using System;
using System.Data.SqlClient;
using System.Linq;
using Dapper;
using PrintEtiket.Library;
using PrintEtiket.Model.Branelia;

namespace PrintEtiket.Branelia
{
    /// <summary>
    /// Search of the Branelia lists; hands back the row chosen (CmsItems for CmsItems). The two
    /// filters narrow lists that depend on an earlier choice; CmsItems takes none.
    /// </summary>
    public class FrmSearchBranelia : SearchFormBase
    {
        public event EventHandler<object> SearchCompleted;

        public FrmSearchBranelia(BraneliaEnums.SearchType searchType, object filter1, object filter2) : base("جستجو")
        {
            using (var db = new SqlConnection(AppUtility.GetConnectionString()))
            {
                gridControl1.DataSource = db.Query<CmsItems>("Select ItemCode, ItemName From CmsItems order by ItemCode").ToList();
            }
        }

        protected override void Choose(object row)
        {
            SearchCompleted?.Invoke(this, row);
        }
    }
}
