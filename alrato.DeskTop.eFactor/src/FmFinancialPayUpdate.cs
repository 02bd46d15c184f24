/*
 * Form for editing one payment record, backed by the cFinancialCompany object passed to the
 * constructor. The caller also sets the year and, for TypeCall 2, the current row before Load
 * runs, since Load reads both. On save, the date and price are checked, the editor values are
 * copied into the object, and UpdateData is called. The form then closes with OK and exposes the
 * resulting Sn.
 */
using DevExpress.XtraEditors;
using alrato.DeskTop.eFactor.BaseForm;
using alrato.DeskTop.Global;
using alrato.Global;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace alrato.DeskTop.eFactor
{
    public partial class FmFinancialPayUpdate : FmDataUpdate
    {
        short _iYear;
        DataRowView _drCurr;
        cFinancialCompany obData;

        /// <summary>
        /// Writes straight into the data object, which the constructor has already assigned.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public int SnDetail { set { obData.SnDetail = value; } }

        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public short iYear { set { _iYear = value; } }

        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public DataRowView drCurr { set { _drCurr = value; } }

        public FmFinancialPayUpdate(cFinancialCompany oData)
        {
            InitializeComponent();

            obData = oData;
        }

        private void FmFinancialPayUpdate_Load(object sender, EventArgs e)
        {
            // The confirm box is shown only when the lowest bit of iBitUser is set. For example, 5
            // (binary 101) shows it and 4 hides it.
            cBoxConfirm.Visible = ( cVariable.iBitUser & 0x01) == 0x01;

            EditYear.Text = _iYear.ToString();

            // In this mode the row must be set; a DBNull bConfirm would make the bool cast throw.
            if (TypeCall == 2)
            {
                cBoxConfirm.Checked = (bool)_drCurr["bConfirm"];
                EditDate.Text = alrato.Global.cFunctions.ConvertiDateTosDate(_drCurr["iDatePay"].ToString(), false);
                textBoxPrice.Text = _drCurr["Price"].ToString();
                EditsDescription.Text = _drCurr["sDescription"].ToString();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Any nonzero result from the date check stops the save before anything is written.
            if (alrato.DeskTop.Global.cFunctions.ChecksDate(EditDate, EditDate.Text, 1, 0, 0) != 0) return;
            obData.iDate = alrato.Global.cFunctions.ConvertsDateToiDate(EditDate.Text);

            obData.bConfirm = cBoxConfirm.Checked;
            // The price also stays 0 when pPrice is hidden, because the parse is then skipped.
            decimal Price = 0;
            // An empty price is saved as 0; a price that does not parse is refused.
            if (pPrice.Visible && !string.IsNullOrWhiteSpace(textBoxPrice.Text) && !decimal.TryParse(textBoxPrice.Text, out Price))
            {
                cDevMessageBox.Show(1, 0, "مبلغ را درست وارد نمایید");
                ActiveControl = textBoxPrice;
                return;
            }
            obData.Price = Price;
            obData.sDescription = EditsDescription.Text;

            obData.UpdateData(TypeCall, 3, Sn);
            if (obData.ErrorNumber != 0)
            {
                // Cancel keeps the form open and focuses the control the object names; any other
                // answer continues to close with OK.
                if (cDevMessageBox.Show(0, obData.ErrorNumber, obData.ErrorMessage, obData.ErrorMessageBase, string.Empty, false) == DialogResult.Cancel)
                {
                    ActiveControl = Controls[obData.ActiveControl];
                    return;
                }
            }
            Sn = obData.Sn;
            DialogResult = DialogResult.OK;
        }

        private void EditDate_Leave(object sender, EventArgs e)
        {
            // The result is ignored, so leaving the date field never blocks focus.
            alrato.DeskTop.Global.cFunctions.ChecksDate(sender, ((TextEdit)sender).Text, 5, 0, 0);
        }
    }
}
