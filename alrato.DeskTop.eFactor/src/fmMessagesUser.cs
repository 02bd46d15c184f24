using System;
using System.Data;
using System.Windows.Forms;
using alrato.DeskTop.Global;
using alrato.DeskTop.eFactor.BaseForm;

namespace alrato.DeskTop.eFactor
{
    /// <summary>
    /// The user's unread messages for a place (0 start, 2 change of company); each one read is
    /// marked so and leaves the list. A message that stops the program and is left unread makes
    /// bExistsUnreadMessage true.
    /// </summary>
    public partial class fmMessagesUser : FmData
    {
        cMessages obData;
        DataTable dt;
        public bool bShow => dt.Rows.Count > 0;
        public bool bExistsUnreadMessage => dt.Select("bStopProgram = true").Length > 0;

        public fmMessagesUser(byte iPlaceCall, short SnUser, short IDCompany)
        {
            InitializeComponent();
            obData = new cMessages(iPlaceCall, SnUser, IDCompany);
            dt = new DataTable();
            obData.GetData(dt);
            if (obData.ErrorNumber != 0)
                cDevMessageBox.Show(0, obData.ErrorNumber, obData.ErrorMessage, obData.ErrorMessageBase, string.Empty, false);
            bs.DataSource = dt;
            memoMessage.DataBindings.Add("Text", bs, "sMessage");
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            if (bs.Current == null) return;
            DataRow dr = ((DataRowView)bs.Current).Row;
            obData.ReadingMessage((int)dr["Sn"]);
            if (obData.ErrorNumber != 0)
                if (cDevMessageBox.Show(0, obData.ErrorNumber, obData.ErrorMessage, obData.ErrorMessageBase, string.Empty, false) == DialogResult.Cancel) return;
            dt.Rows.Remove(dr);
            if (dt.Rows.Count == 0)
                DialogResult = DialogResult.OK;
        }
    }
}
