/*
 * Fills the inherited grid with one list, chosen by the search type, read from SQL Server with
 * Dapper in the constructor. When the base class passes the chosen row to Choose, SearchCompleted
 * is raised with it. The connection lives only as long as that one query.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using Dapper;
using PrintEtiket.Library;
using PrintEtiket.Model.Brilavio;

namespace PrintEtiket.Brilavio
{
    /// <summary>
    /// Search of the Brilavio lists, read from the views named after their models (AnbarList,
    /// AmaliatList, ResidList of the warehouse and operation given, Mosh1List..Mosh10List as
    /// BrilavioKalaProperty); hands back the row chosen.
    /// </summary>
    public class FrmSearchBrilavio : SearchFormBase
    {
        public event EventHandler<object> SearchCompleted;

        public FrmSearchBrilavio(BrilavioEnums.SearchType searchType, ResidFilterData filterData) : base("جستجو")
        {
            // Dapper opens the closed connection for the query, and the using closes it before the
            // form is shown.
            using (var db = new SqlConnection(AppUtility.GetConnectionString()))
            {
                switch (searchType)
                {
                    case BrilavioEnums.SearchType.Anbar:
                        gridControl1.DataSource = db.Query<AnbarList>("Select Code, Onvan From AnbarList").ToList();
                        break;
                    case BrilavioEnums.SearchType.Amaliat:
                        gridControl1.DataSource = db.Query<AmaliatList>("Select Code, Onvan From AmaliatList").ToList();
                        break;
                    case BrilavioEnums.SearchType.Resid:
                        // With a null filterData both parameters are sent as null, and under SQL
                        // Server's default null comparison no receipt matches.
                        gridControl1.DataSource = db.Query<ResidList>("Select Num, Resid_Date From ResidList where AnbarCode = @AnbarCode and AmaliatCode = @AmaliatCode",
                            new { filterData?.AnbarCode, filterData?.AmaliatCode }).ToList();
                        break;
                    default:
                        // Any other search type uses its enum name as the view name, so a member
                        // named Mosh3List reads the view Mosh3List; each such view must have Code
                        // and Onvan columns.
                        gridControl1.DataSource = db.Query<BrilavioKalaProperty>($"Select Code, Onvan From {searchType}").ToList();
                        break;
                }
            }
        }

        /// <summary>
        /// The row is the model object of the list shown, so a subscriber casts it to the type its
        /// search type produced.
        /// </summary>
        protected override void Choose(object row)
        {
            SearchCompleted?.Invoke(this, row);
        }
    }
}
