/*
 * A form that lists invoices from one archive state, chosen by the status radio group, and lets
 * the user move them between the two states, delete, view, edit, print or export them. A cFactor
 * instance does the data work: GetDataArchive fills dsFactors.dt, which reaches the grid through
 * bs, and UpdateData applies row changes. Picking a period in cBoxSeason rewrites the two date
 * boxes and reloads the grid, and this also happens once at load. SetBtn re-enables the row
 * buttons whenever the binding source's position or current row changes.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using alrato.DeskTop.Cmn;
using alrato.DeskTop.Global;
using alrato.DeskTop.eFactor.BaseForm;
using cVariable = alrato.Global.cVariable;

namespace alrato.DeskTop.eFactor
{
    public partial class FmFactorArchive : fmBase
    {
        /// <summary>
        /// Shared by every handler here; the detail forms opened by view and edit receive this same
        /// instance.
        /// </summary>
        private cFactor obData;

        public FmFactorArchive()
        {
            InitializeComponent();
            GridViewData.GroupPanelText = GridGroupPanelText;
            GridViewData.OptionsFind.FindNullPrompt = GridFindFindNullPrompt;
            GridViewData.CustomColumnDisplayText += GridViewData_CustomColumnDisplayText;
            GridViewData.CustomDrawFooterCell += GridViewData_CustomDrawFooterCell;
            //--
            obData = new cFactor();
            // Points cFactor at the same table that bs is bound to, so rows it loads appear in the
            // grid without rebinding.
            obData.dtTarget = dsFactors.dt;
            //--
            cBoxStatus.SelectedIndex = 0;
            //--
            btnEdit.Tag = 2;
            // When iTypeDefaultRange is 1, the designer's four period items are replaced by
            // twelve, so SelectedIndex then runs 0 to 11 instead of 0 to 3.
            if (cVariable.iTypeDefaultRange == 1)
            {
                cBoxSeason.Properties.Items.Clear();
                cBoxSeason.Properties.Items.Add("فروردین");
                cBoxSeason.Properties.Items.Add("اردیبهشت");
                cBoxSeason.Properties.Items.Add("خرداد");
                cBoxSeason.Properties.Items.Add("تیر");
                cBoxSeason.Properties.Items.Add("مرداد");
                cBoxSeason.Properties.Items.Add("شهریور");
                cBoxSeason.Properties.Items.Add("مهر");
                cBoxSeason.Properties.Items.Add("آبان");
                cBoxSeason.Properties.Items.Add("آذر");
                cBoxSeason.Properties.Items.Add("دی");
                cBoxSeason.Properties.Items.Add("بهمن");
                cBoxSeason.Properties.Items.Add("اسفند");
            }
            // Subscribed last so that setting SelectedIndex to 0 above does not trigger a load
            // before the form exists; after this, switching status reloads the list.
            cBoxStatus.SelectedIndexChanged += btnCall_Click;
        }

        private void fmFactor_Load(object sender, EventArgs e)
        {
            // Picks the current season or the current month, minus one to turn it into a
            // zero-based index; for example, a current month of 7 selects index 6. Setting the
            // index fires cBoxSeason_SelectedIndexChanged, which fills the date range and performs
            // the first load.
            cBoxSeason.SelectedIndex = (byte)(cVariable.iTypeDefaultRange == 0 ? cVariable.iCurrSeason : cVariable.iCurrMonth) - 1;
            FormSetFont(this);
        }

        private void fmFactor_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    Close();
                    break;
                //--
                case Keys.F3:
                    // The F3 and F9 shortcuts act only when their button is visible and enabled,
                    // so they follow the same rules as SetBtn.
                    if (btnShowFactor.Visible && btnShowFactor.Enabled) btnShowFactor.PerformClick();
                    break;
                //--
                case Keys.F5:
                    btnCall.PerformClick();
                    break;
                //--
                case Keys.F9:
                    if (btnReturnArchive.Visible && btnReturnArchive.Enabled) btnReturnArchive.PerformClick();
                    break;
            }

        }

        private void btnCall_Click(object sender, EventArgs e)
        {
            // The status index is passed as a byte, 0 for the first radio item and 1 for the
            // second. Invoice number bounds go as raw text, and date bounds are converted from the
            // masked text.
            obData.GetDataArchive((byte)cBoxStatus.SelectedIndex,
                                    dsFactors.dt,
                                    textBoxsNumberMin.Text,
                                    textBoxsNumberMax.Text,
                                    alrato.Global.cFunctions.ConvertsDateToiDate(textBoxDateMin.Text),
                                    alrato.Global.cFunctions.ConvertsDateToiDate(textBoxDateMax.Text));
            // The reload button's tooltip shows the value of sDateNow at the last load.
            btnCall.ToolTip = cVariable.sDateNow.ToString();
            SetBtn();
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            // Permission 100305 gates deletion; the row is addressed by its Sn and its iDateLastOp
            // value.
            if (cFunctions.NotAllowUser(100305)) return;
            //--
            if (cDevMessageBox.Show((byte)3, 0,
                                     "آیا رکورد جاری حذف شود", string.Empty, string.Empty, true) != DialogResult.Yes) return;
            //--
            obData.UpdateData((byte)cDataBase.WorkType.DELETE, Convert.ToInt32(((DataRowView)bs.Current)["Sn"].ToString()),
                                Convert.ToInt64(((DataRowView)bs.Current)["iDateLastOp"].ToString()));
            //--
            if (obData.ErrorNumber != 0)
                if (cDevMessageBox.Show((byte)0, obData.ErrorNumber, obData.ErrorMessage, obData.ErrorMessageBase, string.Empty, false) == DialogResult.Cancel) return;
            //--
            SetBtn();
        }

        private void btnShowFactor_Click(object sender, EventArgs e)
        {
            // Returns on an empty list because bs.Current would otherwise be read below.
            if (bs.Count == 0) return;
            //--
            var fmFact = new fmFactorUpdate(0, obData);
            // TypeCall 3 opens the detail form for viewing; the edit button passes its Tag
            // instead.
            fmFact.TypeCall = 3;
            fmFact.Text = ((SimpleButton)sender).Text + " : " +
                         ((DataRowView)bs.Current)["sNumber"];
            fmFact.MdiParent = MdiParent;
            fmFact.Sn = Convert.ToInt32(((DataRowView)bs.Current)["Sn"].ToString());
            fmFact.Show();
        }

        private void bs_ListChanged(object sender, ListChangedEventArgs e)
        {

        }

        //--
        private void SetBtn()
        {
            // Archiving is offered only while unarchived rows (index 0) are shown, and
            // un-archiving only while archived rows (index 1) are shown; both need at least one
            // row.
            btnArchive.Enabled = bs.Count > 0 && (byte)cBoxStatus.SelectedIndex == 0;
            btnReturnArchive.Enabled = bs.Count > 0 && (byte)cBoxStatus.SelectedIndex == 1;
            btnEdit.Enabled = bs.Count > 0;
            btnDel.Enabled = bs.Count > 0;
        }

        private void bs_PositionChanged(object sender, EventArgs e)
        {
            SetBtn();
        }

        //-- جابه جایی بین بایگانی شده و نشده
        private void btnArchive_Click(object sender, EventArgs e)
        {
            // One handler serves both buttons: the sender selects the permission code (100308 or
            // 100309), the confirmation text and the WorkType.
            if (sender == btnArchive) if (cFunctions.NotAllowUser(100308)) return;
            if (sender == btnReturnArchive) if (cFunctions.NotAllowUser(100309)) return;
            //--
            if (cDevMessageBox.Show((byte)3, 0,
                                     " آیا فاکتور جاری " + ((SimpleButton)sender).Text + " شود ", string.Empty, string.Empty, false) != DialogResult.Yes) return;
            //--
            obData.UpdateData((byte)(sender == btnArchive ? cDataBase.WorkType.UpdateArchive : cDataBase.WorkType.UpdateReturnArchive),
                              Convert.ToInt32(((DataRowView)bs.Current)["Sn"].ToString()),
                                Convert.ToInt64(((DataRowView)bs.Current)["iDateLastOp"].ToString()));
            //--
            if (obData.ErrorNumber != 0)
                if (cDevMessageBox.Show((byte)0, obData.ErrorNumber, obData.ErrorMessage, obData.ErrorMessageBase, string.Empty, false) == DialogResult.Cancel) return;
            //--
            bs.CurrencyManager.RemoveAt(bs.CurrencyManager.Position);
        }

        private void GridViewData_DoubleClick(object sender, EventArgs e)
        {
            if (bs.Count == 0) return;

            // Passes btnShowFactor as sender because the detail form's title is built from the
            // sender's Text.
            btnShowFactor_Click(btnShowFactor, null);
        }

        private void fmFactor_Shown(object sender, EventArgs e)
        {
            ActiveControl = DBGrid;
        }

        private void GridViewData_EndSorting(object sender, EventArgs e)
        {

        }



        private void btnPrint_Click(object sender, EventArgs e)
        {
            //--
            int PrintTSn = 0;
            using (fmPrintFormat fPF = new fmPrintFormat((short)1, (short)0))
            {
                // The format form's Sn is read before the dialog is shown; the dialog appears only
                // when no format Sn is set yet or bit 1 of iBitUser is set.
                PrintTSn = fPF.Sn;
                if (PrintTSn == 0 || (cVariable.iBitUser & 1) == 1)
                {
                    if (fPF.ShowDialog() == DialogResult.OK)
                        PrintTSn = fPF.Sn;
                }
            }
            // Printing stops when no format was chosen or no row is current.
            if (PrintTSn == 0 || bs.Current == null) return;
            //--
            obData.PrintFactor(PrintTSn, (int)((DataRowView)bs.Current)["Sn"]);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // The Tag is set to 2 in the constructor, so permission 100304 applies; a Tag of 20
            // would check 100302 instead. The Tag also becomes TypeCall.
            if ((int)btnEdit.Tag == 2) if (cFunctions.NotAllowUser(100304)) return;
            if ((int)btnEdit.Tag == 20) if (cFunctions.NotAllowUser(100302)) return;
            //--
            var fmFact = new fmFactorUpdate(0, obData);
            fmFact.TypeCall = Convert.ToByte(btnEdit.Tag.ToString());
            fmFact.Text = ((SimpleButton)sender).Text + " : " +
                         ((DataRowView)bs.Current)["sNumber"];
            fmFact.MdiParent = MdiParent;
            fmFact.Sn = Convert.ToInt32(((DataRowView)bs.Current)["Sn"].ToString());
            fmFact.Show();
        }

        private void bs_CurrentChanged(object sender, EventArgs e)
        {
            SetBtn();
        }

        private void GridViewData_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            // Custom ordering is applied to the invoice number column only. Empty values sort
            // first, numbers that start with a digit come before those that start with a letter,
            // and two different leading letters compare by character code.
            if (e.Column.FieldName == "sNumber")
            {
                e.Handled = true;
                string s1 = e.Value1.ToString();
                string s2 = e.Value2.ToString();
                if (s1.Length == 0 || s2.Length == 0)
                {
                    e.Result = s1.Length == 0 ? (s2.Length == 0 ? 0 : -1) : 1;
                    return;
                }
                char i = s1[0];
                char j = s2[0];
                if (char.IsNumber(i) != char.IsNumber(j))
                {
                    //if one is a number and the other is not then the one that's not instantly wins or loses.
                    e.Result = (char.IsNumber(i) ? -1 : 1);
                }
                //if both are letters compare them otherwise do the special thing...
                else if (!char.IsNumber(i) && !char.IsNumber(j) && i != j)
                {
                    e.Result = (i > j ? 1 : -1);
                }
                else
                {
                    // With the same leading letter, or a digit in both, the numeric parts are
                    // compared: "A9" against "A10" gives 9 < 10, so -1, where plain text order
                    // would put "A10" first. If either part fails to parse, ordinal string order
                    // is used.
                    if (!int.TryParse(char.IsNumber(i) ? s1 : s1.Remove(0, 1), out var value1) || !int.TryParse(char.IsNumber(j) ? s2 : s2.Remove(0, 1), out var value2))
                    {
                        e.Result = string.Compare(s1, s2, StringComparison.Ordinal);
                        return;
                    }
                    // Equal numeric values leave Result unchanged.
                    if (value1 > value2) e.Result = 1; else if (value1 < value2) e.Result = -1;
                }
            }
        }

        private void BtnExcel_Click(object sender, EventArgs e)
        {
            cFunctions.ExportToExcel(GridViewData);
        }

        private void textBoxDateMin_Leave(object sender, EventArgs e)
        {
            // The designer wires both date boxes to this handler, so sender identifies which box
            // is checked.
            cFunctions.ChecksDate(sender, ((TextEdit)sender).Text, 5);
        }

        private void cBoxSeason_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The year comes from parsing the first four characters of sDateNow; the range is then
            // written straight into both date boxes, and the list reloads.
            cFunctions.SetRangeDate(cVariable.iTypeDefaultRange, (byte)cBoxSeason.SelectedIndex,
                                      Convert.ToInt16(cVariable.sDateNow.ToString().Substring(0, 4)),
                                     (TextEdit)textBoxDateMin, (TextEdit)textBoxDateMax);
            //--
            btnCall_Click(btnCall, null);
        }

        /// <summary>
        /// Handles re-picking the already selected item, which fires no SelectedIndexChanged. If
        /// the user typed dates by hand, this restores the period's range and reloads.
        /// </summary>
        private void cBoxSeason_Closed(object sender, ClosedEventArgs e)
        {
            var lastMinDate = textBoxDateMin.Text;
            var lastMaxDate = textBoxDateMax.Text;
            //--|
            cFunctions.SetRangeDate(cVariable.iTypeDefaultRange, (byte)cBoxSeason.SelectedIndex,
                                      Convert.ToInt16(cVariable.sDateNow.ToString().Substring(0, 4)),
                                     (TextEdit)textBoxDateMin, (TextEdit)textBoxDateMax);
            // Skips the reload when the recomputed range matches the boxes' previous text, so
            // closing the drop-down unchanged costs no extra query.
            if (textBoxDateMin.Text.Equals(lastMinDate) && textBoxDateMax.Text.Equals(lastMaxDate)) return;
            btnCall_Click(btnCall, null);
        }
    }
}
