using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using alrato.DeskTop.Global;
using alrato.DeskTop.eFactor.BaseForm;

namespace alrato.DeskTop.eFactor
{
    /// <summary>
    /// Users (UsersTbl into dsBaseData.dtUsers): the boxes above the list hold the current user's
    /// names; insert saves them as a new user and asks for his password, edit saves them over the
    /// current one. The grid beside lists the access levels (AccessLevelUserTbl) of the current
    /// user; btnAllow grants the current level or takes it back.
    /// </summary>
    public partial class FmUsers : FmData
    {
        cUsers obData;
        cAccessLevel obAccess;
        DataTable dtAccess;

        public FmUsers()
        {
            InitializeComponent();
            obData = new cUsers();
            obData.dtTarget = cVariable.dsBaseData.dtUsers;
            obAccess = new cAccessLevel();
            // Declared beforehand so that bAllow is typed and writable.
            dtAccess = new DataTable();
            dtAccess.Columns.Add("iAccessLevel", typeof(int));
            dtAccess.Columns.Add("sName", typeof(string));
            dtAccess.Columns.Add("bAllow", typeof(bool));
        }

        private void FmUsers_Load(object sender, EventArgs e)
        {
            bsAccess.DataSource = dtAccess;
            bs.DataSource = cVariable.dsBaseData;
            btnReload_Click(sender, e);
        }

        short SnCurr => bs.Current == null ? (short)0 : (short)((DataRowView)bs.Current)["Sn"];

        void LoadAccess()
        {
            obAccess.SetParam("@TypeCall", (byte)0);
            obAccess.SetParam("@SnUserRef", SnCurr);
            obAccess.FillDate(dtAccess);
        }

        private void bs_CurrentChanged(object sender, EventArgs e)
        {
            btnEdit.Enabled = bs.Count > 0;
            btnDel.Enabled = btnEdit.Enabled;
            btnPassword.Enabled = btnEdit.Enabled;
            if (bs.Current != null)
            {
                DataRowView dr = (DataRowView)bs.Current;
                textBoxUserName.Text = dr["sName"].ToString();
                textBoxFirstName.Text = dr["FirstName"].ToString();
                textBoxLastName.Text = dr["LastName"].ToString();
            }
            LoadAccess();
        }

        private bool ShowError()
        {
            if (obData.ErrorNumber == 0) return false;
            if (cDevMessageBox.Show(0, obData.ErrorNumber, obData.ErrorMessage, obData.ErrorMessageBase, string.Empty, false) != DialogResult.Cancel) return false;
            if (obData.ActiveControl != string.Empty)
                ActiveControl = Controls.Find(obData.ActiveControl, true).FirstOrDefault();
            return true;
        }

        private void btnInsert_Click(object sender, EventArgs e)
        {
            obData.Save(1, 0, textBoxFirstName.Text.Trim(), textBoxLastName.Text.Trim(), textBoxUserName.Text.Trim(), 0);
            if (ShowError()) return;
            short sn = Convert.ToInt16(obData.Sn);
            btnReload_Click(sender, e);
            LocatRecord(sn);
            // A new user has no password yet and cannot log in until one is set.
            using (fmUsersChangePassword fm = new fmUsersChangePassword(sn))
                fm.ShowDialog();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            short sn = SnCurr;
            obData.Save(2, sn, textBoxFirstName.Text.Trim(), textBoxLastName.Text.Trim(), textBoxUserName.Text.Trim(), (byte)((DataRowView)bs.Current)["iBitSetting"]);
            if (ShowError()) return;
            btnReload_Click(sender, e);
            LocatRecord(sn);
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            if (cDevMessageBox.Show(3, 0, "آیا کاربر جاری حذف شود", string.Empty, string.Empty, true) != DialogResult.Yes) return;
            obData.Save(3, SnCurr, string.Empty, string.Empty, string.Empty, 0);
            // The data layer takes the row out of the list before the answer is known, so a refused
            // delete brings the list back.
            if (ShowError()) btnReload_Click(sender, e);
        }

        private void btnPassword_Click(object sender, EventArgs e)
        {
            using (fmUsersChangePassword fm = new fmUsersChangePassword(SnCurr))
                fm.ShowDialog();
        }

        private void btnReload_Click(object sender, EventArgs e)
        {
            alrato.DeskTop.DataLayer.cVariable.obCmn.GetCmnData("UsersTbl", cVariable.dsBaseData.dtUsers);
        }

        private void btnAllow_Click(object sender, EventArgs e)
        {
            if (bsAccess.Current == null || bs.Current == null) return;
            DataRowView dr = (DataRowView)bsAccess.Current;
            int iAccessLevel = (int)dr["iAccessLevel"];
            obAccess.SetParam("@TypeCall", (byte)((bool)dr["bAllow"] ? 3 : 1));
            obAccess.SetParam("@SnUserRef", SnCurr);
            obAccess.SetParam("@iAccessLevel", iAccessLevel);
            obAccess.SaveData();
            if (obAccess.ErrorNumber != 0)
                cDevMessageBox.Show(0, obAccess.ErrorNumber, obAccess.ErrorMessage, obAccess.ErrorMessageBase, string.Empty, false);
            LoadAccess();
            bsAccess.Position = bsAccess.Find("iAccessLevel", iAccessLevel);
        }
    }
}
