/*
 * Lists the sales contracts held in cVariable.dsBaseData.dtSalesContract and edits them in
 * panelEdit. Insert and edit both go through ShowEdit, which stores the call type and Sn in
 * _TypeCall and _Sn and fills the panel. btnSaveEdit copies the panel into obData.mData and passes
 * those two values to obData.UpdateData. Delete calls UpdateData with type 3 and the current row's
 * Sn, and reload refills the table through obData.GetData.
 */
using alrato.DeskTop.eFactor.BaseForm;
using alrato.DeskTop.Global;
using System;
using System.Data;
using System.Windows.Forms;

namespace alrato.DeskTop.eFactor
{
    /// <summary>
    /// The company's sales contracts (dsBaseData.dtSalesContract), which invoices of the contract
    /// pattern refer to; a contract is added or edited in the panel above the grid.
    /// </summary>
    public partial class FmSalesContract : FmData
    {
        /// <summary>
        /// Bound to the contract table through dtTarget; its record buffer mData receives the edit
        /// panel's values before each save.
        /// </summary>
        cSalesContracts obData;
        /// <summary>
        /// Call type for the pending save: 1 from insert, 2 from edit; _Sn stays 0 for a new
        /// contract.
        /// </summary>
        byte _TypeCall = 0;
        int _Sn = 0;

        public FmSalesContract()
        {
            InitializeComponent();
            // The lookup shows sNameCompelete, but its EditValue is the customer's Sn, which is
            // saved as SnCustomer.
            DBCustomer.Properties.DataSource = cVariable.dsBaseData.dtCustomer;
            DBCustomer.Properties.DisplayMember = "sNameCompelete";
            DBCustomer.Properties.ValueMember = "Sn";

            obData = new cSalesContracts();
            obData.dtTarget = cVariable.dsBaseData.dtSalesContract;
        }

        private void FmSalesContract_Load(object sender, EventArgs e)
        {
            bs.DataSource = cVariable.dsBaseData;
            obData.GetData(cVariable.dsBaseData.dtSalesContract);
        }

        /// <summary>
        /// Runs on every editor change through Edit_EditValueChanged; saving needs a non-blank
        /// number and a chosen customer.
        /// </summary>
        private void SetBtn() { btnSaveEdit.Enabled = EditsNumber.Text.Trim() != string.Empty && DBCustomer.EditValue != null; }

        private void ShowEdit(byte TypeCall, int Sn, DataRowView dr)
        {
            _TypeCall = TypeCall;
            _Sn = Sn;
            obData.mData.Clear(Sn);
            // With no row (insert), the text boxes start empty, both amounts start at 0 and
            // InActive starts unchecked.
            EditsNumber.Text = dr == null ? string.Empty : dr["sNumber"].ToString();
            EditsNumberInternal.Text = dr == null ? string.Empty : dr["sNumberInternal"].ToString();
            DBCustomer.EditValue = dr == null ? null : dr["SnCustomer"];
            EditPrice.Text = dr == null ? "0" : dr["Price"].ToString();
            EditPrepaid.Text = dr == null ? "0" : dr["Prepaid"].ToString();
            EditsDescription.Text = dr == null ? string.Empty : dr["sDescription"].ToString();
            cBoxInActive.Checked = dr != null && (bool)dr["InActive"];
            panelEdit.Visible = true;
            SetBtn();
            ActiveControl = EditsNumber;
        }

        private void btnInsert_Click(object sender, EventArgs e)
        {
            ShowEdit(1, 0, null);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (bs.Count == 0) return;
            ShowEdit(2, (int)((DataRowView)bs.Current)["Sn"], (DataRowView)bs.Current);
        }

        private void btnSaveEdit_Click(object sender, EventArgs e)
        {
            obData.mData.sNumber = EditsNumber.Text.Trim();
            obData.mData.sNumberInternal = EditsNumberInternal.Text.Trim();
            // SetBtn only enables saving once a customer is chosen, so the 0 branch is a fallback.
            obData.mData.SnCustomer = DBCustomer.EditValue == null ? 0 : Convert.ToInt32(DBCustomer.EditValue);
            // Text that does not parse is saved as 0.
            decimal.TryParse(EditPrice.Text, out decimal d);
            obData.mData.Price = d;
            decimal.TryParse(EditPrepaid.Text, out d);
            obData.mData.Prepaid = d;
            obData.mData.sDescription = EditsDescription.Text.Trim();
            obData.mData.InActive = cBoxInActive.Checked;

            obData.UpdateData(_TypeCall, _Sn);
            // On an error, Cancel keeps the panel open and focuses the control that obData names;
            // any other answer closes the panel, as after a success.
            if (obData.ErrorNumber != 0)
                if (cDevMessageBox.Show(0, obData.ErrorNumber, obData.ErrorMessage, obData.ErrorMessageBase, string.Empty, false) == DialogResult.Cancel)
                {
                    ActiveControl = panelEdit.Controls[obData.ActiveControl];
                    return;
                }
            panelEdit.Visible = false;
            // Moves the grid to the record whose Sn obData reports after the save.
            LocatRecord(obData.Sn);
        }

        private void btnCancelEdit_Click(object sender, EventArgs e)
        {
            panelEdit.Visible = false;
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            if (bs.Count == 0) return;
            // Nothing is sent unless the user answers Yes; call type 3 marks a delete.
            if (cDevMessageBox.Show(3, 0, "آیا رکورد جاری حذف شود", string.Empty, string.Empty, true) != DialogResult.Yes) return;

            obData.UpdateData(3, (int)((DataRowView)bs.Current)["Sn"]);
            if (obData.ErrorNumber != 0)
                cDevMessageBox.Show(0, obData.ErrorNumber, obData.ErrorMessage, obData.ErrorMessageBase, string.Empty, false);
        }

        private void btnReload_Click(object sender, EventArgs e)
        {
            obData.GetData(cVariable.dsBaseData.dtSalesContract);
        }

        private void Edit_EditValueChanged(object sender, EventArgs e) { SetBtn(); }
    }
}
