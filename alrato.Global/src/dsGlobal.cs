using System;
using System.Data;

namespace alrato.Global
{
    /// <summary>
    /// Global typed data set: the grid columns that forms read by ID (filled by
    /// obCmn.BasicInformation("GridColumns", ...)).
    /// </summary>
    public class dsGlobal : DataSet
    {
        public DataTable dtGridColumns { get; }

        public dsGlobal()
        {
            DataSetName = "dsGlobal";
            dtGridColumns = new DataTable("dtGridColumns");
            dtGridColumns.Columns.Add("ID", typeof(int));
            dtGridColumns.Columns.Add("sField", typeof(string));
            dtGridColumns.Columns.Add("sCaption", typeof(string));
            dtGridColumns.Columns.Add("iOrder", typeof(int));
            dtGridColumns.Columns.Add("iTypeFormat", typeof(byte));
            Tables.Add(dtGridColumns);
        }
    }
}
