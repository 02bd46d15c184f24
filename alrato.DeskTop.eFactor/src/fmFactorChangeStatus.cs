/*
 * Changes a factor row's send status through the supplied cFactor object. Load preselects the
 * radio option from a flag in the row, Save stays disabled until the checkbox is ticked, and
 * saving passes the chosen status as a log type to UpdateData.
 */
using DevExpress.XtraEditors.Controls;
using alrato.DeskTop.Cmn;
using alrato.DeskTop.eFactor.BaseForm;
using alrato.DeskTop.Global;
using System;
using System.Data;
using System.Windows.Forms;

namespace alrato.DeskTop.eFactor
{
    public partial class fmFactorChangeStatus : FmDataUpdate
    {
        DataRowView _dr;
        cFactor obData;
        public fmFactorChangeStatus(DataRowView dr, cFactor oData)
        {
            InitializeComponent();
            obData = oData;
            _dr = dr;
        }

        private void fmFactorChangeStatus_Load(object sender, EventArgs e)
        {
            // Only when bit 0x08 of iBitTaxSystem is set is index 1 selected; for example, 0x0C
            // selects it and 0x04 leaves the selection unchanged.
            if (((byte)_dr["iBitTaxSystem"] & 0x08) == 0x08) cBoxStatusInSystem.SelectedIndex= 1;
        }

        private void cBoxControl_Click(object sender, EventArgs e)
        {

        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Index 0 maps to FactorControlNotSentInSystem, and any other index maps to
            // FactorControlSuccessSentInSystem.
            var objectType = (byte)(cBoxStatusInSystem.SelectedIndex == 0 ? (byte)eLogType.FactorControlNotSentInSystem : (byte)eLogType.FactorControlSuccessSentInSystem);
            obData.UpdateData(objectType,_dr["Sn"] ,(long)_dr["iDateLastOp"],null);
            // On a nonzero error, Cancel in the message box keeps the form open, while any other
            // answer still closes it with OK.
            if (obData.ErrorNumber != 0)
                if (cDevMessageBox.Show(0, obData.ErrorNumber, obData.ErrorMessage, obData.ErrorMessageBase, string.Empty, false) == DialogResult.Cancel) return;

            DialogResult = DialogResult.OK;
            Close();
        }

        private void cBoxControl_CheckedChanged(object sender, EventArgs e)
        {
            // Save can be used only while the checkbox is checked.
            btnSave.Enabled = cBoxControl.Checked;
        }
    }
}
