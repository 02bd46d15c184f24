/*
 * Loads the registered invoices in the chosen date range into dt, shows them in the grid, and
 * copies each row's number, date and tax ID into a table of the local system. On load, the table
 * name comes from obData and the list is filled. Saving first stores the name through obData, then
 * sets the local connection, creates the table and writes the rows one by one, counting them for
 * the closing message.
 */
using alrato.DeskTop.eFactor.BaseForm;
using alrato.DeskTop.Global;
using System;
using System.Data;

namespace alrato.DeskTop.eFactor
{
    /// <summary>
    /// Writes the tax IDs of the registered invoices in the date range into a table of the company's
    /// own database (cVariable.ConnectionLocal); the table's name is kept with the company.
    /// </summary>
    public partial class FmSaveTaxIDInLocalSystem : FmReportBaseSimple
    {
        cSaveTaxIDLocal obData = new cSaveTaxIDLocal();
        DataTable dt = new DataTable();

        public FmSaveTaxIDInLocalSystem()
        {
            InitializeComponent();
            GridViewData.GroupPanelText = GridGroupPanelText;
            GridViewData.OptionsFind.FindNullPrompt = GridFindFindNullPrompt;
            // Seasons are numbered from 1 and list items from 0, so season 2 selects index 1.
            cBoxSeason.SelectedIndex = alrato.Global.cVariable.iCurrSeason - 1;
        }

        private void FmSaveTaxIDInLocalSystem_Load(object sender, EventArgs e)
        {
            bs.DataSource = dt;
            EditLocalDBTable.Text = obData.GetGetLocalDBTable();
            btnRefresh_Click(btnRefresh, null);
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // The date boxes are converted to integer dates; dt is refilled in place, and bs
            // already points at it.
            obData.GetData(dt, alrato.Global.cFunctions.ConvertsDateToiDate(EditDateMin.Text), alrato.Global.cFunctions.ConvertsDateToiDate(EditDateMax.Text));
            // Saving is offered only when the range returned rows.
            btnSaveLocal.Enabled = bs.Count > 0;
        }

        private void cBoxSeason_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            if (bChangeRangeDate) btnRefresh.PerformClick();
        }

        private void btnSaveLocal_Click(object sender, EventArgs e)
        {
            string sTbl = EditLocalDBTable.Text.Trim();
            // A blank name stops here, before any question or write.
            if (sTbl == string.Empty)
            {
                cDevMessageBox.Show((byte)TypeMessage.Error, 0, "نام جدول سیستم محلی را وارد نمایید", string.Empty, string.Empty, true);
                return;
            }
            if (cDevMessageBox.Show((byte)TypeMessage.Question, 0, "آیا شماره های مالیاتی در سیستم محلی ثبت شوند", string.Empty, string.Empty, true) != System.Windows.Forms.DialogResult.Yes)
                return;
            obData.SaveLocalDBTable(sTbl);
            // If storing the name fails, Cancel stops; any other answer goes on to the local
            // write.
            if (obData.ErrorNumber != 0)
                if (cDevMessageBox.Show(0, obData.ErrorNumber, obData.ErrorMessage, obData.ErrorMessageBase, string.Empty, false) == System.Windows.Forms.DialogResult.Cancel) return;
            cFunctions.SetConnectionLocalSystem();
            if (!cFunctions.CreateTableInLocalSystem(sTbl))
                return;
            int iCount = 0;
            foreach (DataRow dr in dt.Rows)
            {
                // The first failed write ends the method, so the count message appears only when
                // every row was written.
                if (!cFunctions.SaveInLocalSystem(sTbl, dr["sNumber"].ToString(), (int)dr["iDate"], dr["sTaxID"].ToString()))
                    return;
                iCount++;
            }
            cDevMessageBox.Show((byte)TypeMessage.Information, 0, iCount.ToString() + " شماره مالیاتی در سیستم محلی ثبت شد", string.Empty, string.Empty, true);
        }
    }
}
