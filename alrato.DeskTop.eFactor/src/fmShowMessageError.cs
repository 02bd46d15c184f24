/*
 * Shows a message table in a read-only grid and, for type 1 lists with a cFactor, opens the
 * current row's invoice from the button or a double-click. Both paths go through the same click
 * handler.
 */
using alrato.DeskTop.eFactor.BaseForm;
using System;
using System.Data;
using System.Windows.Forms;

namespace alrato.DeskTop.eFactor
{
    /// <summary>
    /// Lists the messages of a check: iType 1 those of FactorControl (dsMessages.dt, one invoice
    /// per SnFactor, which the show button opens), 2 the rows ImportDataUpdate refused.
    /// </summary>
    public partial class fmShowMessageError : fmBase
    {
        /// <summary>
        /// Used only to open the invoice form; a null value hides the show button.
        /// </summary>
        cFactor obData;
        byte _iType;

        public fmShowMessageError(byte iType, DataTable dtMessages, cFactor oData)
        {
            InitializeComponent();
            GridViewData.GroupPanelText = GridGroupPanelText;
            GridViewData.OptionsFind.FindNullPrompt = GridFindFindNullPrompt;
            GridViewData.CustomColumnDisplayText += GridViewData_CustomColumnDisplayText;
            _iType = iType;
            obData = oData;
            bs.DataSource = dtMessages;
            // Type 2 lists never show the button.
            btnShowFactor.Visible = _iType == 1 && obData != null;
            Text = _iType == 1 ? "خطاهای صحت سنجی فاکتورها" : "ردیف های دریافت نشده";
        }

        private void fmShowMessageError_Load(object sender, EventArgs e)
        {
            FormSetFont(this);
            // An empty table leaves the button disabled, and the double-click handler checks this
            // flag too.
            btnShowFactor.Enabled = bs.Count > 0;
        }

        private void btnShowFactor_Click(object sender, EventArgs e)
        {
            // There is no current row when the list is empty.
            if (bs.Current == null) return;
            fmFactorUpdate ffUpdate = new fmFactorUpdate(0, obData);
            ffUpdate.TypeCall = 3;
            ffUpdate.Text = btnShowFactor.Text + " : " + ((DataRowView)bs.Current)["sNumber"].ToString();
            // The cast needs a non-null int SnFactor in the current row, which only type 1 tables
            // are expected to carry.
            ffUpdate.Sn = (int)((DataRowView)bs.Current)["SnFactor"];
            ffUpdate.ShowDialog();
        }

        private void GridViewData_DoubleClick(object sender, EventArgs e)
        {
            if (btnShowFactor.Visible && btnShowFactor.Enabled)
                btnShowFactor_Click(btnShowFactor, null);
        }

        private void fmShowMessageError_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in the designer, so Escape reaches the form even while the grid
            // has focus.
            if (e.KeyCode == Keys.Escape)
                Close();
        }
    }
}
