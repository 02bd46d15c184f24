/*
 * Builds a DataSet with one flat table, dt, whose columns are all added in its constructor. The
 * text fields are strings, iDate, iYear and iYearMon are ints, and the payment and price totals
 * are decimal. Few, UnitPrice and nw are double, and inty is a byte. No column has a default
 * value, so anything left unset is DBNull.
 */
using System.Data;

namespace alrato.DeskTop.eFactor.DataSets
{
    /// <summary>
    /// Invoice lines for the analytical pivot report (RptAnalyze).
    /// </summary>
    public class dsRptAnalyze : DataSet
    {
        public dsRptAnalyze()
        {
            DataSetName = "dsRptAnalyze";
            Tables.Add(dt = new dtDataTable());
        }

        public dtDataTable dt { get; }

        public class dtDataTable : TypedTableBase<DataRow>
        {
            public dtDataTable()
            {
                TableName = "dt";
                foreach (string s in new[] { "sNameTypeCustomer", "sNameCustomer", "sNumber", "sType", "sCodeGlobalEntity", "sCodeEntity", "sNameEntity" })
                    Columns.Add(s, typeof(string));
                // iDate is held as an int, not a DateTime, so sorting and filtering compare plain
                // numbers.
                Columns.Add("iDate", typeof(int));
                Columns.Add("CashPayment", typeof(decimal));
                Columns.Add("inty", typeof(byte));
                Columns.Add("Few", typeof(double));
                Columns.Add("UnitPrice", typeof(double));
                foreach (string s in new[] { "TotalPrice", "FractPrice", "Tax", "LegalInc", "LegalDec", "NetPrice" })
                    Columns.Add(s, typeof(decimal));
                Columns.Add("nw", typeof(double));
                Columns.Add("iYear", typeof(int));
                Columns.Add("iYearMon", typeof(int));
            }

            /// <summary>
            /// DataTable.Clone builds its copy through CreateInstance, so a clone keeps this type
            /// and its columns.
            /// </summary>
            protected override DataTable CreateInstance() => new dtDataTable();
        }
    }
}
