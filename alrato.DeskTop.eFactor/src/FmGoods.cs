/*
 * The form shows the shared goods table in a grid and edits one row at a time in a hidden panel.
 * Insert and edit both go through ShowEdit, which stores the call type (1 insert, 2 edit) and the
 * row's Sn until save, while delete passes type 3 straight to cGoods.UpdateData. Reload refills
 * the table through the common data layer. A check box limits the grid to rows with an empty
 * tax-system code.
 */
using alrato.DeskTop.eFactor.BaseForm;
using alrato.DeskTop.Global;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace alrato.DeskTop.eFactor
{
    /// <summary>
    /// The goods carried on bills of lading (dsBaseData.dtGood) and their codes in the tax system;
    /// a record is added or edited in the panel above the grid.
    /// </summary>
    public partial class FmGoods : FmData
    {
        /// <summary>
        /// Its dtTarget is the same dtGood table that the DataView built in Load wraps.
        /// </summary>
        cGoods obData;
        /// <summary>
        /// _TypeCall and _Sn hold the pending operation from ShowEdit until btnSaveEdit_Click reads
        /// them.
        /// </summary>
        byte _TypeCall = 0;
        object _Sn = 0;

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public byte TypeCallForm { set => _iTypeCallForm = value; }
        private byte _iTypeCallForm = 0;

        public FmGoods()
        {
            InitializeComponent();

            obData = new cGoods();
            obData.dtTarget = cVariable.dsBaseData.dtGood;
        }

        private void FmGoods_Load(object sender, EventArgs e)
        {
            bs.DataSource = new DataView(cVariable.dsBaseData.dtGood);
            // TypeCallForm 1 (run line) reloads and lists only the goods without a code in the
            // tax system.
            if (_iTypeCallForm == 1)
            {
                // Reload runs first; setting Checked then fires cBoxNotCode_CheckedChanged, which
                // applies the filter to the fresh rows.
                btnReload_Click(btnReload, e);
                cBoxNotCode.Checked = true;
            }
        }

        /// <summary>
        /// The name is trimmed first, so a name of only spaces keeps Save disabled.
        /// </summary>
        private void SetBtn() { btnSaveEdit.Enabled = textBoxsName.Text.Trim() != string.Empty; }

        private void ShowEdit(byte TypeCall, object Sn, DataRowView dr)
        {
            _TypeCall = TypeCall;
            _Sn = Sn;
            // A null row (insert) clears all three boxes.
            textBoxsName.Text = dr == null ? string.Empty : dr["sName"].ToString();
            textBoxsCodeGlobal.Text = dr == null ? string.Empty : dr["sCodeGlobal"].ToString();
            textBoxsNameGlobal.Text = dr == null ? string.Empty : dr["sNameGlobal"].ToString();
            panelEdit.Visible = true;
            SetBtn();
            ActiveControl = textBoxsName;
        }

        private void btnInsert_Click(object sender, EventArgs e)
        {
            ShowEdit(1, 0, null);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (bs.Count == 0) return;
            ShowEdit(2, ((DataRowView)bs.Current)["Sn"], (DataRowView)bs.Current);
        }

        private void btnSaveEdit_Click(object sender, EventArgs e)
        {
            obData.UpdateData(_TypeCall, _Sn, textBoxsName.Text.Trim(), textBoxsCodeGlobal.Text.Trim(), textBoxsNameGlobal.Text.Trim());
            // On an error, Cancel keeps the panel open and focuses the control named by
            // obData.ActiveControl. Any other answer falls through, closing the panel and moving
            // to obData.Sn.
            if (obData.ErrorNumber != 0)
                if (cDevMessageBox.Show(0, obData.ErrorNumber, obData.ErrorMessage, obData.ErrorMessageBase, string.Empty, false) == DialogResult.Cancel)
                {
                    ActiveControl = panelEdit.Controls[obData.ActiveControl];
                    return;
                }
            panelEdit.Visible = false;
            LocatRecord(obData.Sn);
        }

        private void btnCancelEdit_Click(object sender, EventArgs e)
        {
            panelEdit.Visible = false;
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            if (bs.Count == 0) return;
            if (cDevMessageBox.Show(3, 0, "آیا رکورد جاری حذف شود", string.Empty, string.Empty, true) != DialogResult.Yes) return;

            // Only the Sn matters for delete. The text fields go empty, and no record is located
            // afterwards.
            obData.UpdateData(3, ((DataRowView)bs.Current)["Sn"], string.Empty, string.Empty, string.Empty);
            if (obData.ErrorNumber != 0)
                cDevMessageBox.Show(0, obData.ErrorNumber, obData.ErrorMessage, obData.ErrorMessageBase, string.Empty, false);
        }

        private void btnReload_Click(object sender, EventArgs e)
        {
            alrato.DeskTop.DataLayer.cVariable.obCmn.GetCmnData("GoodsTbl", cVariable.dsBaseData.dtGood);
        }

        private void cBoxNotCode_CheckedChanged(object sender, EventArgs e)
        {
            // Clearing the find text first leaves bs.Filter as the only narrowing.
            GridViewData.FindFilterText = string.Empty;
            bs.Filter = cBoxNotCode.Checked ? "sCodeGlobal =''" : string.Empty;
        }

        private void textBoxsName_TextChanged(object sender, EventArgs e) { SetBtn(); }
    }
}
