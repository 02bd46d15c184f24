/*
 * Loads a filtered list into dsFactors.dt through cGroupingOp and then applies one chosen
 * operation to each listed row in turn. The constructor fills the operation lookup from
 * dtTitleValues and points obData.dtTarget at the same table the grid shows. Load picks the season
 * and, depending on TypeCallForm, presets the status and operation, then fetches. The season
 * combo, both status radio groups and the refresh button all funnel into btnCall_Click, which
 * checks both dates before calling GetData. btnRun_Click walks the binding source row by row,
 * calling UpdatData for each row.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using alrato.DeskTop.Global;
using alrato.Global;
using alrato.DeskTop.eFactor.BaseForm;

namespace alrato.DeskTop.eFactor
{
    public partial class fmGroupingOp : fmBase
    {
        /// <summary>
        /// Shared by fetch and run; GetData fills dsFactors.dt and UpdatData acts on single rows by
        /// Sn.
        /// </summary>
        cGroupingOp obData;
        /// <summary>
        /// Only 1 and 2 change anything in Load; 0 or any other value keeps the designer defaults.
        /// </summary>
        byte _iTypeCallForm = 0;
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public byte TypeCallForm { set { _iTypeCallForm = value; } }

        public fmGroupingOp()
        {
            InitializeComponent();
            GridViewData.GroupPanelText = GridGroupPanelText;
            GridViewData.OptionsFind.FindNullPrompt = GridFindFindNullPrompt;
            GridViewData.CustomColumnDisplayText += GridViewData_CustomColumnDisplayText;
            GridViewData.CustomDrawFooterCell += GridViewData_CustomDrawFooterCell;

            // Clone copies the schema without rows, and ImportRow adds only rows with iType 2, so
            // the lookup gets its own table and dtTitleValues itself is not changed.
            System.Data.DataTable destinationTable = cVariable.dsBaseData.dtTitleValues.Clone();
            cVariable.dsBaseData.dtTitleValues
                .AsEnumerable()
                .Where(row => row.iType == 2)
                .ToList()
                .ForEach(row => destinationTable.ImportRow(row));
            DBTypeOp.Properties.DataSource = destinationTable;
            DBTypeOp.Properties.DisplayMember = "sTitle";
            DBTypeOp.Properties.ValueMember = "iValue";

            obData = new cGroupingOp();
            obData.dtTarget = dsFactors.dt;

            // Any change of either status group refetches at once by reusing the refresh handler.
            cBoxStatus.SelectedIndexChanged += btnCall_Click;
            cBoxStatusInSystem.SelectedIndexChanged += btnCall_Click;
        }

        private void fmGroupingOp_Load(object sender, EventArgs e)
        {
            FormSetFont(this);
            // iCurrSeason counts from 1 and the combo from 0, so season 3 selects index 2; if the
            // index changes, the season handler sets the dates and fetches before the presets
            // below.
            this.cBoxSeason.SelectedIndex = alrato.Global.cVariable.iCurrSeason - 1;
            if (_iTypeCallForm == 1)
            {
                cBoxStatus.SelectedIndex = 1;
                DBTypeOp.EditValue = 5;//بروزرسانی
            }
            if (_iTypeCallForm == 2)
            {
                cBoxStatus.SelectedIndex = 1;
                DBTypeOp.EditValue = 2;//رفع حالت ارسال نشد
            }
            
            // Fetches again so the list matches the preset status and dates.
            btnCall_Click(btnCall, null);
        }

        private void BtnExcel_Click(object sender, EventArgs e)
        {
            alrato.DeskTop.Global.cFunctions.ExportToExcel(this.GridViewData);
        }

        private void cBoxSeason_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The year is the first four characters of sDateNow.
            alrato.DeskTop.Global.cFunctions.SetRangeDate(0, (byte)cBoxSeason.SelectedIndex, Convert.ToInt16(alrato.Global.cVariable.sDateNow.ToString().Substring(0, 4)),
                textBoxDateMin, textBoxDateMax);
            btnCall_Click(btnCall, null);
        }

        private void cBoxSeason_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            //با این روش هر بار انتخاب ۴ فصل اجرا نمیشه و فقط یک بار
            string tmp1 = textBoxDateMin.Text;
            string tmp2 = textBoxDateMax.Text;

            alrato.DeskTop.Global.cFunctions.SetRangeDate(0, (byte)cBoxSeason.SelectedIndex, Convert.ToInt16(alrato.Global.cVariable.sDateNow.ToString().Substring(0, 4)),
                textBoxDateMin, textBoxDateMax);

            // If closing the popup leaves the range as it was, SelectedIndexChanged has already
            // fetched, so a second fetch is skipped.
            if (textBoxDateMin.Text.Equals(tmp1) && textBoxDateMax.Text.Equals(tmp2))
                return;

            btnCall_Click(btnCall, null);
        }

        private void btnCall_Click(object sender, EventArgs e)
        {
            // A result of 0 means the text gave no usable date; focus moves to that box and
            // nothing is fetched.
            int iDateStart = alrato.Global.cFunctions.ConvertsDateToiDate(textBoxDateMin.Text);
            if (iDateStart == 0)
            {
                cDevMessageBox.Show(1, 0, "تاریخ را وارد نمایید", string.Empty, string.Empty, false);
                ActiveControl = textBoxDateMin;
                return;
            }
            int iDateEnd = alrato.Global.cFunctions.ConvertsDateToiDate(textBoxDateMax.Text);
            if (iDateEnd == 0)
            {
                cDevMessageBox.Show(1, 0, "تاریخ را وارد نمایید", string.Empty, string.Empty, false);
                ActiveControl = textBoxDateMax;
                return;
            }

            obData.GetData(dsFactors.dt, textBoxsNumberMin.Text, textBoxsNumberMax.Text, iDateStart, iDateEnd, (byte)cBoxStatus.SelectedIndex, (byte)cBoxStatusInSystem.SelectedIndex);
            // The tooltip shows when the list was last loaded.
            btnCall.ToolTip = alrato.Global.cVariable.sDateNow.ToString();
        }

        private void btnRun_Click(object sender, EventArgs e)
        {
            if (cDevMessageBox.Show(3, 0, " ایا برای انجام  \" " +DBTypeOp.Text + " \"  لیست بالا مطمئن هستید ", string.Empty, string.Empty, true)
                != DialogResult.Yes)
                return;

            // The row count is fixed before the loop, and the current row of bs supplies Sn and
            // iDateLastOp for each update.
            bs.MoveFirst();
            int iQtyRow = bs.Count;
            GridViewData.ClearSelection();

            for (int i = 0; i < iQtyRow; i++)
            {
                GridViewData.FocusedRowHandle = i;
                GridViewData.SelectRow(i);

                DBGrid.Update();
                // Every row is updated with the end date of the filter range.
                obData.iDate = alrato.Global.cFunctions.ConvertsDateToiDate(textBoxDateMax.Text);
                obData.UpdatData(2, Convert.ToByte(DBTypeOp.EditValue), (int)((DataRowView)bs.Current)["Sn"], (long)((DataRowView)bs.Current)["iDateLastOp"]);
                // A failed row shows its error; Cancel stops the remaining rows, and any other
                // answer moves on to the next.
                if (obData.ErrorNumber != 0)
                {
                    if (cDevMessageBox.Show(0, obData.ErrorNumber, obData.ErrorMessage, obData.ErrorMessageBase, string.Empty, false) == DialogResult.Cancel)
                    {
                        break;
                    }
                }
                bs.MoveNext();
                GridViewData.ClearSelection();
            }

            alrato.DeskTop.Global.cFunctions.devSplashClose();
        }

        private void DBTypeOp_EditValueChanged(object sender, EventArgs e)
        {
            // Run stays disabled until an operation is chosen.
            btnRun.Enabled = this.DBTypeOp.EditValue != null;
        }

        private void labelControl1_Click(object sender, EventArgs e)
        {

        }
    }
}
