/*
 * Builds a DataSet with one table, dt, whose five columns are added in its constructor. The
 * columns have no default values, so a cell left unset reads as DBNull.
 */
using System.Data;

namespace alrato.DeskTop.eFactor
{
    /// <summary>
    /// Messages of an invoice check (FactorControl): one row per fault found.
    /// </summary>
    public class dsMessages : DataSet
    {
        public dsMessages()
        {
            DataSetName = "dsMessages";
            Tables.Add(dt = new dtDataTable());
        }

        public dtDataTable dt { get; }

        public class dtDataTable : TypedTableBase<DataRow>
        {
            public dtDataTable()
            {
                TableName = "dt";
                Columns.Add("SnFactor", typeof(int));
                Columns.Add("iRow", typeof(int));
                Columns.Add("sNumber", typeof(string));
                Columns.Add("sField", typeof(string));
                Columns.Add("sMessage", typeof(string));
            }

            /// <summary>
            /// DataTable.Clone builds its copy through CreateInstance, so a copy keeps this type.
            /// </summary>
            protected override DataTable CreateInstance() => new dtDataTable();
        }
    }
}
