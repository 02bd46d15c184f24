using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking2010.Views.Tabbed;

namespace alrato.DeskTop.Cmn
{
    public static class cVariable
    {
        /// <summary>
        /// The main window's tabbed view and the main window, published by FmMain.
        /// </summary>
        public static TabbedView TabView;
        public static Form FmMain;

        /// <summary>
        /// Parameters and data tables of the next FastReportPrint; each print clears and refills them.
        /// </summary>
        public static Dictionary<string, object> frxParameter = new Dictionary<string, object>();
        public static List<DataTable> frxDataTable = new List<DataTable>();

        public static dsCmn dsCmnData = new dsCmn();
    }

    /// <summary>
    /// Shared tables filled at start: Excel connections, the numbering loop (LoopBinding) and the
    /// print formats (PrintFormatTbl).
    /// </summary>
    public class dsCmn : DataSet
    {
        public dsCmn()
        {
            DataSetName = "dsCmn";
            Tables.Add(dtExcelConnection = new DataTable("dtExcelConnection"));
            Tables.Add(dtLoopBinding = new DataTable("dtLoopBinding"));
            Tables.Add(dtPrintFormat = new DataTable("dtPrintFormat"));
            dtLoopBinding.Columns.Add("iType", typeof(byte));
            dtLoopBinding.Columns.Add("iOrder", typeof(byte));
            dtPrintFormat.Columns.Add("Sn", typeof(short));
            dtPrintFormat.Columns.Add("iType", typeof(byte));
            dtPrintFormat.Columns.Add("sName", typeof(string));
            dtPrintFormat.Columns.Add("sFileName", typeof(string));
            dtPrintFormat.Columns.Add("bDefault", typeof(bool));
        }

        public DataTable dtExcelConnection { get; }
        public DataTable dtLoopBinding { get; }
        public DataTable dtPrintFormat { get; }
    }

    /// <summary>
    /// FactorUpdate TypeCall of the archive form's operations.
    /// </summary>
    public static class cDataBase
    {
        public enum WorkType : byte
        {
            DELETE = 3,
            UpdateArchive = 12,
            UpdateReturnArchive = 13
        }
    }

    public static class clConst_Color
    {
        /// <summary>
        /// Back colour of a row that cannot be changed.
        /// </summary>
        public static readonly System.Drawing.Color IsDisabled = System.Drawing.Color.FromArgb(255, 224, 224);
    }

    /// <summary>
    /// Connection helpers of the shared forms; the data classes reach the database through clDataModule.
    /// </summary>
    public static class clConDB
    {
    }
}

namespace alrato.DeskTop.Cmn.FrmComponents
{
    public static class gridViewFooter
    {
        /// <summary>
        /// IDs of dsGlobal.dtGridColumns that AddColumnToGrid lays out.
        /// </summary>
        public static class ViewType
        {
            public const int Factor = 1;
            public const int eFactorSendData = 3;
        }
    }
}
