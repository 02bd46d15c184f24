using System;
using System.Data;

namespace alrato.DeskTop.WindowsControls
{
    /// <summary>
    /// Lookup settings: one dtLookUpSetting row per looked-up table (sNamedt) with the form's width
    /// and caption, and its columns in dtLookUpSettingColumns (SnRef = the setting's Sn).
    /// </summary>
    public partial class dsBase : DataSet
    {
        public dsBase()
        {
            DataSetName = "dsBase";
            Tables.Add(dtLookUpSetting = new dtLookUpSettingDataTable());
            Tables.Add(dtLookUpSettingColumns = new dtLookUpSettingColumnsDataTable());
        }

        public dtLookUpSettingDataTable dtLookUpSetting { get; }
        public dtLookUpSettingColumnsDataTable dtLookUpSettingColumns { get; }

        public class dtLookUpSettingDataTable : DataTable
        {
            public dtLookUpSettingDataTable() : base("dtLookUpSetting")
            {
                Columns.Add("Sn", typeof(int));
                Columns.Add("sNamedt", typeof(string));
                Columns.Add("sCaption", typeof(string));
                Columns.Add("iWidth", typeof(int));
            }
        }

        public class dtLookUpSettingColumnsDataTable : DataTable
        {
            public dtLookUpSettingColumnsDataTable() : base("dtLookUpSettingColumns")
            {
                Columns.Add("Sn", typeof(int));
                Columns.Add("SnRef", typeof(int));
                Columns.Add("sNameColumn", typeof(string));
                Columns.Add("sCaption", typeof(string));
                Columns.Add("iWidth", typeof(int));
                Columns.Add("AutoSize", typeof(bool));
            }

            protected override Type GetRowType() => typeof(dtLookUpSettingColumnsRow);
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new dtLookUpSettingColumnsRow(builder);
        }

        public class dtLookUpSettingColumnsRow : DataRow
        {
            internal dtLookUpSettingColumnsRow(DataRowBuilder builder) : base(builder) { }
        }
    }
}
