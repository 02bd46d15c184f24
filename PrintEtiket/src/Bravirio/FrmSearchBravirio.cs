/*
 * Fills the inherited grid either with the warehouses of the Anbar table or with the receipt or
 * issue documents of one warehouse and year from ResidHavale. Choose raises SearchCompleted with
 * the warehouse row or, for a document, only its code. The connection lives only for the
 * constructor's query.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using Dapper;
using PrintEtiket.Library;
using PrintEtiket.Model.Bravirio;

namespace PrintEtiket.Bravirio
{
    /// <summary>
    /// Warehouse search (hands back the Anbars row) and receipt / issue search of one warehouse
    /// and year (hands back the RHCode, as a double).
    /// </summary>
    public class FrmSearchBravirio : SearchFormBase
    {
        public event EventHandler<object> SearchCompleted;

        /// <summary>
        /// One document row; only RHCode leaves this form.
        /// </summary>
        private class ResidHavaleRow
        {
            public double RHCode { get; set; }
            public string RHSanadDate { get; set; }
            public string RHDesc { get; set; }
        }

        public FrmSearchBravirio(BravirioEnums.SearchType searchType, ResidFilterData filterData) : base("جستجو")
        {
            using (var db = new SqlConnection(AppUtility.GetConnectionString()))
            {
                if (searchType == BravirioEnums.SearchType.Anbar)
                {
                    gridControl1.DataSource = db.Query<Anbars>("Select ACode, ADesc From Anbar").ToList();
                    return;
                }
                // Resid and ResidHavale query RHAction 1; every other non-Anbar type queries 2.
                // For example, ResidHavale gives 1.
                var rhAction = searchType == BravirioEnums.SearchType.Resid || searchType == BravirioEnums.SearchType.ResidHavale ? 1 : 2;
                // For any type but Anbar, filterData must be non-null, since its ACode and
                // BvYearIdR fill @ACode and @YearId.
                gridControl1.DataSource = db.Query<ResidHavaleRow>(
                    "Select RHCode, RHSanadDate, RHDesc From ResidHavale where ACode = @ACode and RHYearID = @YearId and RHAction = @RHAction order by RHCode",
                    new { filterData.ACode, YearId = filterData.BvYearIdR, RHAction = rhAction }).ToList();
            }
        }

        protected override void Choose(object row)
        {
            // A document row becomes its RHCode boxed as a double; a warehouse row is passed
            // unchanged.
            SearchCompleted?.Invoke(this, row is ResidHavaleRow residHavale ? residHavale.RHCode : row);
        }
    }
}
