/*
 * Lists the send and inquiry records of one invoice in a grid bound to dt through bs, or of every
 * invoice in the chosen date range when the invoice number is 0. Load binds bs to dt before the
 * first refresh, so the grid shows whatever FillFactorSending puts into dt. Each refresh enables
 * re-inquiry only while rows exist. Re-inquiry opens fmInvoiceInquiry for the current row's
 * invoice and reference number, then refreshes.
 */
using alrato.DeskTop.eFactor.BaseForm;
using System;
using System.Data;
using System.Windows.Forms;

namespace alrato.DeskTop.eFactor
{
    public partial class fmeFactorSending : FmReportBaseSimple
    {
        int _SnFactor;
        cFactor obData;
        DataTable dt = new DataTable();

        /// <summary>
        /// The sends and inquiries of invoice SnFactor, or of every invoice in the date range when it is 0.
        /// </summary>
        public fmeFactorSending(int SnFactor, cFactor oData)
        {
            InitializeComponent();
            _SnFactor = SnFactor;
            obData = oData ?? new cFactor();
            GridViewData.GroupPanelText = GridGroupPanelText;
            GridViewData.OptionsFind.FindNullPrompt = GridFindFindNullPrompt;
            cBoxSeason.SelectedIndex = alrato.Global.cVariable.iCurrSeason - 1;
        }

        private void fmeFactorSending_Load(object sender, EventArgs e)
        {
            bs.DataSource = dt;
            btnRefresh_Click(btnRefresh, null);
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // For a single invoice both date bounds are passed as 0, so the date boxes play no
            // part; a date that does not parse also becomes 0.
            obData.FillFactorSending(_SnFactor, dt, _SnFactor == 0 ? alrato.Global.cFunctions.ConvertsDateToiDate(EditDateMin.Text) : 0,
                                     _SnFactor == 0 ? alrato.Global.cFunctions.ConvertsDateToiDate(EditDateMax.Text) : 0);
            btnInquiry.Enabled = bs.Count > 0;
        }

        private void cBoxSeason_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            if (bChangeRangeDate) btnRefresh.PerformClick();
        }

        private void btnInquiry_Click(object sender, EventArgs e)
        {
            // A row with a blank reference number gets no inquiry and no message.
            if (((DataRowView)bs.Current)["ReferenceNumber"].ToString().Trim() == string.Empty)
                return;
            using (fmInvoiceInquiry fm = new fmInvoiceInquiry(obData))
            {
                fm.Sn = (int)((DataRowView)bs.Current)["SnFactor"];
                fm.ReferenceNumber = ((DataRowView)bs.Current)["ReferenceNumber"].ToString().Trim();
                fm.ShowDialog();
            }
            btnRefresh_Click(btnRefresh, null);
        }
    }
}
