/*
 * Fills the inherited grid from SQL Server with either the warehouse list or the document headers
 * of one warehouse and kind. Choose then raises SearchCompleted with the row chosen, or with just
 * the number for a document. The connection is opened and closed inside the constructor, so the
 * grid holds an in-memory list.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using Dapper;
using PrintEtiket.Library;
using PrintEtiket.Model.Almass;

namespace PrintEtiket.Almass
{
    /// <summary>
    /// Warehouse search (hands back the InvDef row) and receipt / issue search of one warehouse
    /// (hands back the document number, as a long).
    /// </summary>
    public class FrmSearchAlmass : SearchFormBase
    {
        public event EventHandler<object> SearchCompleted;

        /// <summary>
        /// One document header; the GROUP BY folds the rows of InvDocSerial into one row per
        /// number, date and type name.
        /// </summary>
        private class DocRow
        {
            public long DocNo { get; set; }
            public string FDocDate { get; set; }
            public string InvDocTypeFName { get; set; }
        }

        public FrmSearchAlmass(AlmassEnums.SearchType searchType, string invCode) : base("جستجو")
        {
            using (var db = new SqlConnection(AppUtility.GetConnectionString()))
            {
                // Anbar ignores invCode. Every other search type goes into DocKind as its integer
                // value, so the enum values must equal the stored DocKind codes.
                if (searchType == AlmassEnums.SearchType.Anbar)
                {
                    gridControl1.DataSource = db.Query<InvDef>("SELECT InvCode, FName FROM InvDef ORDER BY InvCode").ToList();
                    return;
                }
                gridControl1.DataSource = db.Query<DocRow>(
                    "SELECT DocNo, FDocDate, InvDocTypeFName FROM InvDocSerial WHERE InvCode = @InvCode AND DocKind = @DocKind GROUP BY DocNo, FDocDate, InvDocTypeFName ORDER BY DocNo",
                    new { InvCode = invCode, DocKind = (int)searchType }).ToList();
            }
        }

        protected override void Choose(object row)
        {
            // A document row is reduced to its DocNo, boxed as a long; any other row, such as an
            // InvDef, is passed as it is, so subscribers must test the type.
            SearchCompleted?.Invoke(this, row is DocRow doc ? doc.DocNo : row);
        }
    }
}
