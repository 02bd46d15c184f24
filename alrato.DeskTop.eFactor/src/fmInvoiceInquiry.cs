/*
 * Queries the tax server for one invoice by its reference number, lists the returned messages in
 * the grid and records the outcome on the invoice through cFactor.eFactorUpdate. The caller sets
 * ReferenceNumber before the form loads, because Load copies it into the read-only box and btnSave
 * sends it. dtMessages is filled during the inquiry and shown through bs.
 */
using alrato.DeskTop.eFactor.BaseForm;
using alrato.DeskTop.Global;
using System;
using System.Data;
using System.Windows.Forms;

namespace alrato.DeskTop.eFactor
{
    public partial class fmInvoiceInquiry : FmDataUpdate
    {
        cFactor obData;
        DataTable dtMessages = new DataTable();
        /// <summary>
        /// Must be set before the form is shown.
        /// </summary>
        public string ReferenceNumber { get; set; }

        public fmInvoiceInquiry(cFactor oData)
        {
            InitializeComponent();
            obData = oData;
        }

        private void fmInvoiceInquiry_Load(object sender, EventArgs e)
        {
            EditReferenceNumber.Text = ReferenceNumber;
            bs.DataSource = dtMessages;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // A true result stops the inquiry.
            if (cFunctions.StartUpSend(null)) return;
            DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("در حال  گرفتن استعلام فاکتور");
            var (ErrorNumber, ErrorMessage, ErrorMessageBase) = alrato.Global.SdkNoCSR.cFunctions.InquiryByReferenceId(false, false, ReferenceNumber);
            // The wait form is closed before any message box appears.
            alrato.DeskTop.Global.cFunctions.devSplashClose();
            if (ErrorNumber != 0)
            {
                cDevMessageBox.Show(1, 0, "خطا در استعلام از سرور سازمان مودیان مالیاتی.", ErrorMessage, "خطا", false);
                return;
            }
            // Only a SUCCESS answer without errors registers the invoice; PENDING and the rest go to
            // eFactorUpdate as their status text.
            bool Status = alrato.DeskTop.Global.cFunctions.InvoiceinquiryProcessMessage(ErrorMessageBase ?? string.Empty, dtMessages) && ErrorMessage == "SUCCESS";
            bs.ResetBindings(true);
            // The status is stored as the text "True" or "False" together with the server's
            // answer.
            obData.eFactorUpdate(2, Convert.ToInt32(Sn), string.Empty, string.Empty, ReferenceNumber, ErrorMessage, Status.ToString(), string.Empty);
            if (obData.ErrorNumber != 0)
                cDevMessageBox.Show(0, obData.ErrorNumber, obData.ErrorMessage, obData.ErrorMessageBase, string.Empty, false);
            // The translated answer is shown even when the update reported an error.
            EditStatus.Text = cFunctions.GetTranslatorPhrase(2, ErrorMessage);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
