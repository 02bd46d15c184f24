/*
 * Sets the password of user SnUser. The constructor shows the current-password box only when
 * SnUser is the signed-in user. Save stays enabled only while the new password is non-empty and
 * both entries match. On Save, the current password's EncryptString hash must equal
 * cVariable.UserPW. The new text must pass the cUsers length check, and its hash is then stored
 * through SaveChangPassword. The dialog closes with OK unless a reported error is answered with
 * Cancel.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using alrato.DeskTop.Global;
using alrato.DeskTop.eFactor.BaseForm;

namespace alrato.DeskTop.eFactor
{
    /// <summary>
    /// Sets a user's password (UserUpdate TypeCall 5). The signed-in user gives his current one
    /// first; an admin sets another user's without it. Passwords are stored encrypted, as fmLogin
    /// sends them.
    /// </summary>
    public partial class fmUsersChangePassword : FmDataUpdate
    {
        cUsers obData;
        short _SnUser;

        public fmUsersChangePassword(short SnUser)
        {
            InitializeComponent();
            obData = new cUsers();
            _SnUser = SnUser;
            labelPW.Visible = textBoxPW.Visible = SnUser == alrato.Global.cVariable.SnUser;
            SetBtn();
        }

        private void SetBtn() { btnSave.Enabled = textBoxPWNew.Text != string.Empty && textBoxPWNew.Text == textBoxPWNewRepeat.Text; }

        private void textBoxPWNew_TextChanged(object sender, EventArgs e)
        {
            SetBtn();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (textBoxPW.Visible && alrato.Global.cFunctions.EncryptString(textBoxPW.Text) != alrato.Global.cVariable.UserPW)
            {
                cDevMessageBox.Show(1, 0, "گذرواژه فعلی نادرست است");
                ActiveControl = textBoxPW;
                return;
            }
            // The length rule is checked on the text as typed, so it must run before pwNew is
            // replaced by the hash.
            obData.pwNew = textBoxPWNew.Text;
            if (obData.LenPWOutRange)
            {
                cDevMessageBox.Show(1, 0, "گذرواژه بیش از اندازه طولانی است");
                ActiveControl = textBoxPWNew;
                return;
            }
            obData.pwNew = alrato.Global.cFunctions.EncryptString(textBoxPWNew.Text);
            obData.SaveChangPassword(5, _SnUser);
            if (obData.ErrorNumber != 0)
                if (cDevMessageBox.Show(0, obData.ErrorNumber, obData.ErrorMessage, obData.ErrorMessageBase, string.Empty, false) == DialogResult.Cancel)
                {
                    // Focus moves to the control whose name cUsers reports; when no control has
                    // that name, FirstOrDefault gives null.
                    ActiveControl = Controls.Find(obData.ActiveControl, true).FirstOrDefault();
                    return;
                }
            DialogResult = DialogResult.OK;
        }

        private void btnClose_Click(object sender, EventArgs e) { Close(); }
    }
}
