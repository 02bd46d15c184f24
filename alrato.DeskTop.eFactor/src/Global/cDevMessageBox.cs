using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace alrato.DeskTop.Global
{
    public static class cDevMessageBox
    {
        /// <summary>
        /// Shows a message of kind iType (TypeMessage). For a data call (0) ErrorNumber decides: above 0
        /// an error that answers Cancel, below 0 a warning the user may accept (OK) or refuse (Cancel).
        /// A question (3) answers Yes or No. sDetail follows the message on its own line.
        /// </summary>
        public static DialogResult Show(byte iType, int ErrorNumber, string sMessage, string sDetail = "", string sCaption = "", bool bRightToLeft = false)
        {
            if (iType == (byte)TypeMessage.DataCall)
                iType = (byte)(ErrorNumber > 0 ? TypeMessage.Error : TypeMessage.Warning);
            string sText = sMessage + (string.IsNullOrWhiteSpace(sDetail) ? string.Empty : "\n\n" + sDetail.Trim())
                         + (ErrorNumber == 0 ? string.Empty : "\n\nError : " + ErrorNumber.ToString());
            MessageBoxButtons buttons = iType == (byte)TypeMessage.Question ? MessageBoxButtons.YesNo : iType == (byte)TypeMessage.Warning ? MessageBoxButtons.OKCancel : MessageBoxButtons.OK;
            MessageBoxIcon icon = iType == (byte)TypeMessage.Error ? MessageBoxIcon.Error : iType == (byte)TypeMessage.Question ? MessageBoxIcon.Question
                                : iType == (byte)TypeMessage.Warning ? MessageBoxIcon.Warning : MessageBoxIcon.Information;
            DialogResult result = XtraMessageBox.Show(sText, sCaption ?? string.Empty, buttons, icon);
            return iType == (byte)TypeMessage.Error ? DialogResult.Cancel : result;
        }
    }
}
