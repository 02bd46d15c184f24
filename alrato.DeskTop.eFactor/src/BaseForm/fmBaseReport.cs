/*
 * Forms a base report screen with a pivot grid under a top panel that holds a season picker, start
 * and end date editors, and refresh and Excel buttons. Choosing a season fills both date editors
 * through cFunctions.SetRangeDate for the current year. Closing the picker records in
 * bChangeRangeDate whether either date text changed. When focus leaves a date editor, its text
 * goes to cFunctions.ChecksDate.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPrinting;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace alrato.DeskTop.eFactor.BaseForm
{
    public partial class fmBaseReport : fmBase
    {
        /// <summary>
        /// Only cBoxSeason_Closed sets this, so it reads false until the picker first closes.
        /// </summary>
        private bool _bChangeRangeDate = false;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool bChangeRangeDate => _bChangeRangeDate;

        public fmBaseReport()
        {
            InitializeComponent();
        }
        private void GridViewData_FieldValueDisplayText(object sender, PivotFieldDisplayTextEventArgs e)
        {
            if (e.ValueType == PivotGridValueType.GrandTotal || e.ValueType == PivotGridValueType.CustomTotal)
            {
                // Column totals keep their header text, with each "Total" removed, behind a fixed
                // prefix, while row totals show only the fixed word.
                if (e.IsColumn)
                    e.DisplayText = " جمع " + e.DisplayText.Replace("Total", "");
                else
                    e.DisplayText = "جمع";
            }
            if (e.ValueType == PivotGridValueType.Value)
            {
                if (e.Field.CellFormat.FormatString == "iDate") e.DisplayText = e.Value != null && e.Value.ToString().Length >= 8 ? e.Value.ToString().Substring(0, 4) + "/" + e.Value.ToString().Substring(4, 2) + "/" + e.Value.ToString().Substring(6, 2) : string.Empty;
                // "123456" becomes "1234/56", and shorter or null values show empty.
                if (e.Field.CellFormat.FormatString == "iYearMon") e.DisplayText = e.Value != null && e.Value.ToString().Length >= 6 ? e.Value.ToString().Substring(0, 4) + "/" + e.Value.ToString().Substring(4, 2) : string.Empty;
            }
        }
        private void btnExcel_Click(object sender, EventArgs e)
        {
            var sd = new SaveFileDialog
            {
                DefaultExt = "xlsx",
                FileName = "Report.xlsx",
                Filter = "Excel files (*.xlsx)|*.xlsx|Excel files (*.xls)|*.xls"
            };
            if (sd.ShowDialog() == DialogResult.OK)
            {
                var fileName = sd.FileName;
                // Exports without grouping or total summaries and writes cells as their display
                // text rather than raw values.
                var opt = new XlsxExportOptionsEx()
                {
                    AllowGrouping = DevExpress.Utils.DefaultBoolean.False,
                    ShowTotalSummaries = DevExpress.Utils.DefaultBoolean.False,
                    SheetName = "ExportedData",
                    TextExportMode = TextExportMode.Text
                };
                GridViewData.ExportToXlsx(fileName, opt);
            }
        }

        private void cBoxSeason_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The year is the first four characters of sDateNow. A cleared selection (-1) reaches
            // SetRangeDate as 255 under default unchecked conversion.
            alrato.DeskTop.Global.cFunctions.SetRangeDate((byte)0, (byte)cBoxSeason.SelectedIndex, Convert.ToInt16(alrato.Global.cVariable.sDateNow.ToString().Substring(0, 4)), EditDateMin, EditDateMax);
        }
        private void cBoxSeason_Closed(object sender, ClosedEventArgs e)
        {
            string sMin = EditDateMin.Text;
            string sMax = EditDateMax.Text;
            alrato.DeskTop.Global.cFunctions.SetRangeDate((byte)0, (byte)cBoxSeason.SelectedIndex, Convert.ToInt16(alrato.Global.cVariable.sDateNow.ToString().Substring(0, 4)), EditDateMin, EditDateMax);
            // The snapshots taken before the call make the flag true only when either date text
            // differs afterwards.
            _bChangeRangeDate = sMin.Equals(EditDateMin.Text) && sMax.Equals(EditDateMax.Text) ? false : true;
        }
        private void EditDateMin_Leave(object sender, EventArgs e)
        {
            // Both date editors run this same check when focus leaves them, passing the editor
            // itself as sender.
            alrato.DeskTop.Global.cFunctions.ChecksDate(sender, ((TextEdit)sender).Text, 5);
        }
        private void EditDateMax_Leave(object sender, EventArgs e)
        {
            alrato.DeskTop.Global.cFunctions.ChecksDate(sender, ((TextEdit)sender).Text, 5);
        }
    }
}
