/*
 * Imports invoice rows from the first sheet of an Excel file or from the company's own SQL view
 * and shows them in the grid, then hands them to cImportData for saving. The constructor fixes the
 * invoice kind and the source. Load fills the layout list for that kind. btnLoad reads the source,
 * maps its columns onto the chosen layout and rebuilds dtData. btnSave sends dtData and clears it.
 * Saving is enabled only between a load that produced rows and the next save or load.
 */
using alrato.DeskTop.eFactor.BaseForm;
using alrato.DeskTop.Global;
using ExcelDataReader;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace alrato.DeskTop.eFactor
{
    /// <summary>
    /// Receives invoices into the program (ImportDataUpdate through cImportData.SaveFromExcel):
    /// TypeCall 1 domestic, 2 export and 4 corrective invoices from an Excel file; 3 domestic and
    /// 5 export invoices read from the company's own system (its view, on ConnectionLocal).
    /// The columns are those of the chosen import layout (dtImportData / dtImportDataColumns);
    /// a sheet title is matched through dtImportExcelColumnsMap, else by the column's name.
    /// </summary>
    public partial class fmImportData : fmBase
    {
        /// <summary>
        /// The invoice kind after folding 3 into 1 and 5 into 2, so iTypeCall 5 gives 2; it filters
        /// the layouts and is passed to cImportData.
        /// </summary>
        byte _iCallFrom;
        /// <summary>
        /// True for kinds 1, 2 and 4; it chooses ReadExcel over ReadView.
        /// </summary>
        bool _bExcel;
        /// <summary>
        /// Rows from the last load. btnLoad replaces it and btnSave reads it.
        /// </summary>
        DataTable dtData = new DataTable("tFactor");

        public fmImportData(byte iTypeCall)
        {
            InitializeComponent();
            GridViewData.GroupPanelText = GridGroupPanelText;
            GridViewData.OptionsFind.FindNullPrompt = GridFindFindNullPrompt;
            // The company's system holds the same domestic (1) and export (2) invoices as the Excel files.
            _iCallFrom = (byte)(iTypeCall == 3 ? 1 : iTypeCall == 5 ? 2 : iTypeCall);
            _bExcel = iTypeCall != 3 && iTypeCall != 5;
            EditFileName.Visible = _bExcel;
            btnFile.Visible = _bExcel;
            btnLoad.Text = _bExcel ? "بارگذاری فایل" : "دریافت از سیستم جانبی";
            switch (iTypeCall)
            {
                case 1: Text = "دریافت فاکتورهای داخلی از اکسل"; break;
                case 2: Text = "دریافت فاکتورهای صادراتی از اکسل"; break;
                case 3: Text = "دریافت اتوماتیک فاکتورهای داخلی"; break;
                case 4: Text = "دریافت فاکتورهای اصلاحی از اکسل"; break;
                case 5: Text = "دریافت اتوماتیک فاکتورهای صادراتی"; break;
            }
        }

        private void fmImportData_Load(object sender, EventArgs e)
        {
            FormSetFont(this);
            // Clone copies only the schema, so the list holds just this kind's layouts, ordered by
            // Sn, and the shared table is left as it is.
            DataTable dtLayout = cVariable.dsBaseData.dtImportData.Clone();
            foreach (DataRow dr in cVariable.dsBaseData.dtImportData.Select("iType=" + _iCallFrom.ToString(), "Sn"))
                dtLayout.ImportRow(dr);
            DBImportData.Properties.DataSource = dtLayout;
            DBImportData.Properties.DisplayMember = "sName";
            DBImportData.Properties.ValueMember = "Sn";
            // When no layout exists, EditValue stays null and btnLoad stops with a message.
            if (dtLayout.Rows.Count > 0)
                DBImportData.EditValue = dtLayout.Rows[0]["Sn"];
            btnSave.Enabled = false;
        }

        private void btnFile_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() != DialogResult.OK) return;
            EditFileName.Text = openFileDialog1.FileName;
            // Choosing a file loads it at once.
            btnLoad_Click(btnLoad, null);
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            // Clearing first means a load that fails leaves nothing from the previous source to
            // save.
            dtData.Clear();
            btnSave.Enabled = false;
            if (DBImportData.EditValue == null)
            {
                cDevMessageBox.Show(1, 0, "قالب دریافت اطلاعات را انتخاب نمایید", string.Empty, string.Empty, false);
                return;
            }
            DataTable dtSource = _bExcel ? ReadExcel() : ReadView();
            // Both readers have already shown their own message when they return null.
            if (dtSource == null) return;

            // The layout's columns, each with the source column it is read from.
            DataRow[] drColumns = cVariable.dsBaseData.dtImportDataColumns.Select("SnRef=" + DBImportData.EditValue.ToString(), "iOrder");
            // Keys are layout column names compared without case, so a source column "invoiceno"
            // also serves "InvoiceNo".
            Dictionary<string, DataColumn> dicSource = new Dictionary<string, DataColumn>(StringComparer.OrdinalIgnoreCase);
            foreach (DataColumn dc in dtSource.Columns)
            {
                // Apostrophes are doubled so the title stays one string literal in the Select
                // filter.
                DataRow[] drMap = cVariable.dsBaseData.dtImportExcelColumnsMap.Select("sNameExcel='" + dc.ColumnName.Replace("'", "''") + "'");
                string sName = drMap.Length > 0 ? drMap[0]["sNameColumn"].ToString() : dc.ColumnName;
                // When two source columns resolve to the same name, the first in source order is
                // kept and the rest are ignored.
                if (!dicSource.ContainsKey(sName)) dicSource.Add(sName, dc);
            }
            // Lists the captions of required layout columns that no source column supplies; an
            // empty sheet has no columns, so every required caption is listed.
            string sMissing = string.Join(" ، ", drColumns.Where(c => (bool)c["bRequired"] && !dicSource.ContainsKey(c["sNameColumn"].ToString())).Select(c => c["sCaption"].ToString()));
            if (sMissing != string.Empty)
            {
                cDevMessageBox.Show(1, 0, "ستون های لازم در اطلاعات دریافتی نیست", sMissing, string.Empty, true);
                return;
            }

            // A new table is built each time with one string column per layout column in iOrder. A
            // layout column that the source lacks stays null in every row.
            dtData = new DataTable("tFactor");
            GridViewData.Columns.Clear();
            foreach (DataRow c in drColumns)
            {
                dtData.Columns.Add(c["sNameColumn"].ToString(), typeof(string));
                DevExpress.XtraGrid.Columns.GridColumn col = GridViewData.Columns.AddField(c["sNameColumn"].ToString());
                col.Caption = c["sCaption"].ToString();
                // Count - 1 appends each column after the previous one, so the grid follows
                // iOrder.
                col.VisibleIndex = GridViewData.Columns.Count - 1;
            }
            foreach (DataRow dr in dtSource.Rows)
            {
                DataRow drNew = dtData.NewRow();
                bool bEmpty = true;
                foreach (DataColumn dc in dtData.Columns)
                {
                    if (!dicSource.ContainsKey(dc.ColumnName)) continue;
                    // Invariant culture keeps the text independent of the user's locale; 1234.5
                    // stays "1234.5". DBNull becomes an empty string.
                    string sValue = Convert.ToString(dr[dicSource[dc.ColumnName]], CultureInfo.InvariantCulture).Trim();
                    drNew[dc] = sValue;
                    bEmpty &= sValue == string.Empty;
                }
                // Empty lines of the sheet are left out.
                if (!bEmpty) dtData.Rows.Add(drNew);
            }
            bs.DataSource = dtData;
            // Save is enabled only if at least one non-empty row was kept.
            btnSave.Enabled = dtData.Rows.Count > 0;
        }

        /// <summary>
        /// The first sheet of the file: its first row gives the column titles.
        /// </summary>
        private DataTable ReadExcel()
        {
            // The user is told and the path box gets focus.
            if (!File.Exists(EditFileName.Text))
            {
                cDevMessageBox.Show(1, 0, "فایل اکسل را انتخاب نمایید", EditFileName.Text, string.Empty, false);
                ActiveControl = EditFileName;
                return null;
            }
            DataTable dt = new DataTable();
            try
            {
                // FileShare.ReadWrite allows reading while another program holds the file open for
                // writing.
                using (FileStream stream = File.Open(EditFileName.Text, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
                {
                    // A sheet with no rows gives a table with no columns.
                    if (!reader.Read()) return dt;
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        string sTitle = Convert.ToString(reader.GetValue(i)).Trim();
                        // A blank or repeated title becomes "Column" plus its index, so a second
                        // "Price" at index 3 becomes "Column3" and the names stay unique.
                        dt.Columns.Add(sTitle == string.Empty || dt.Columns.Contains(sTitle) ? "Column" + i.ToString() : sTitle);
                    }
                    while (reader.Read())
                    {
                        object[] values = new object[dt.Columns.Count];
                        // Cells beyond the title row's width are dropped, and a shorter row leaves
                        // its last values null.
                        for (int i = 0; i < values.Length && i < reader.FieldCount; i++)
                            values[i] = reader.GetValue(i);
                        dt.Rows.Add(values);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any read or format error is reported, and null stops the load.
                cDevMessageBox.Show(1, 0, "خطا در خواندن فایل اکسل", ex.Message, string.Empty, false);
                return null;
            }
            return dt;
        }

        /// <summary>
        /// The rows of the company's view (company settings) in its own database.
        /// </summary>
        private DataTable ReadView()
        {
            // Without a view name there is nothing to query.
            if (string.IsNullOrWhiteSpace(alrato.Global.cVariable.IntermediaryView))
            {
                cDevMessageBox.Show(1, 0, "نام view سیستم جانبی در تنظیمات شرکت وارد نشده است", string.Empty, string.Empty, true);
                return null;
            }
            DataTable dt = new DataTable();
            try
            {
                // Called before ConnectionLocal is read, so the connection uses its settings.
                cFunctions.SetConnectionLocalSystem();
                using (SqlConnection Conn = new SqlConnection(cVariable.ConnectionLocal.ToString()))
                using (SqlDataAdapter da = new SqlDataAdapter("SELECT * FROM [" + alrato.Global.cVariable.IntermediaryView.Trim().Replace("]", "]]") + "]", Conn))
                    da.Fill(dt);
            }
            catch (Exception ex)
            {
                cDevMessageBox.Show(1, 0, "خطا در دریافت اطلاعات از سیستم جانبی", ex.Message, string.Empty, false);
                return null;
            }
            return dt;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Nothing is saved unless the user confirms the row count.
            if (cDevMessageBox.Show(3, 0, " آیا " + dtData.Rows.Count.ToString() + " ردیف دریافتی ذخیره شود ", string.Empty, string.Empty, true) != DialogResult.Yes)
                return;
            cImportData obData = new cImportData(Convert.ToInt16(DBImportData.EditValue));
            obData.iCallFrom = _iCallFrom;
            DataTable dtError = new DataTable();
            // A checked cBoxReplace passes 1, otherwise 0. dtError receives the refused rows.
            obData.SaveFromExcel((byte)(cBoxReplace.Checked ? 1 : 0), dtData, dtError);
            // A failure of the whole call returns before dtData is cleared, so the same rows can
            // be saved again.
            if (obData.ErrorNumber != 0)
            {
                cDevMessageBox.Show(0, obData.ErrorNumber, obData.ErrorMessage, obData.ErrorMessageBase, string.Empty, false);
                return;
            }
            // The rows the procedure refused are listed; the others are saved.
            if (dtError.Rows.Count > 0)
            {
                using (fmShowMessageError fm = new fmShowMessageError(2, dtError, null))
                    fm.ShowDialog();
            }
            else
                cDevMessageBox.Show(2, 0, "اطلاعات با موفقیت ذخیره شد", string.Empty, string.Empty, true);
            // Clearing after a save keeps the same rows from being saved twice; a new load is
            // needed.
            dtData.Clear();
            btnSave.Enabled = false;
        }
    }
}
