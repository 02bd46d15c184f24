/*
 * Puts the settings behind a password, then edits Setting.ini next to the executable. The
 * constructor builds both panels at once, with the settings panel hidden. btnEnter_Click checks
 * the password, fills every editor from the file and swaps the panels; btnSave_Click writes each
 * editor back and closes. Keys are "Section:Key" strings that name both the ini entry and its text
 * box, so one list drives the layout, the loading and the saving.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using PrintEtiket.Model;

namespace PrintEtiket
{
    /// <summary>
    /// Settings: asks the settings password ([Public] SettingPassword, encrypted), then edits
    /// Setting.ini: the connection and default year (encrypted as the forms read them), the
    /// accounting software and the plain options.
    /// </summary>
    public class FrmPassword : XtraForm
    {
        /// <summary>
        /// Values of these keys are stored encrypted; an empty value is written and read as empty
        /// and never passes through the encryptor.
        /// </summary>
        private static readonly string[] EncryptedKeys = { "Connection:Server", "Connection:DbName", "Connection:User", "Connection:Password", "Params:DefYearId" };
        private static readonly string[] PlainKeys = { "PelnetixParams:PelnetixUspName", "Public:IsCompressImage" };

        private readonly IniFile _ini = new IniFile(Application.StartupPath + "\\Setting.ini");
        private readonly MyEncryptor _encryptor = new MyEncryptor("ENCRYPTION_KEY_PLACEHOLDER");
        private readonly Panel panelPassword = new Panel();
        private readonly TextBox txtPassword = new TextBox();
        private readonly SimpleButton btnEnter = new SimpleButton();
        private readonly TableLayoutPanel panelSetting = new TableLayoutPanel();
        private readonly ComboBox cboInvSoftWare = new ComboBox();
        private readonly SimpleButton btnSave = new SimpleButton();

        public FrmPassword()
        {
            txtPassword.UseSystemPasswordChar = true;
            txtPassword.SetBounds(20, 20, 200, 24);
            btnEnter.Text = "ورود";
            btnEnter.SetBounds(230, 18, 100, 28);
            btnEnter.Click += btnEnter_Click;
            panelPassword.Dock = DockStyle.Fill;
            panelPassword.Controls.AddRange(new Control[] { txtPassword, btnEnter });

            panelSetting.Dock = DockStyle.Fill;
            panelSetting.ColumnCount = 2;
            panelSetting.Visible = false;
            // Each text box is named with its full key, so Controls[key] in the handlers finds it
            // again.
            foreach (var key in EncryptedKeys.Concat(PlainKeys))
                AddRow(key, new TextBox { Name = key, Width = 220 });
            cboInvSoftWare.DropDownStyle = ComboBoxStyle.DropDownList;
            cboInvSoftWare.Width = 220;
            // Enum.GetNames orders names by value, so an item's index equals its enum value only
            // while the values run 0, 1, 2 without gaps; both loading and saving rely on that.
            cboInvSoftWare.Items.AddRange(Enum.GetNames(typeof(MyEnums.InvSoftWare)));
            AddRow("Params:InvSoftWare", cboInvSoftWare);
            btnSave.Text = "ذخیره";
            btnSave.Click += btnSave_Click;
            // The save button gets an empty label so that it lands in the second column.
            AddRow("", btnSave);

            Controls.Add(panelSetting);
            Controls.Add(panelPassword);
            AcceptButton = btnEnter;
            ClientSize = new Size(420, 300);
            Font = new Font("Tahoma", 8.25f);
            StartPosition = FormStartPosition.CenterParent;
            Text = "تنظیمات";
        }

        private void AddRow(string key, Control control)
        {
            // Only the part after the colon is shown; for example, "Connection:Server" becomes
            // "Server", and an empty key gives an empty label.
            panelSetting.Controls.Add(new Label { Text = key.Split(':').Last(), AutoSize = true });
            panelSetting.Controls.Add(control);
        }

        private string ReadEncrypted(string section, string key)
        {
            var value = _ini.IniReadValue(section, key);
            // A blank or whitespace-only entry returns "" without decrypting.
            return string.IsNullOrEmpty(value.Trim()) ? "" : _encryptor.Decrypt(value);
        }

        private void btnEnter_Click(object sender, EventArgs e)
        {
            if (txtPassword.Text != ReadEncrypted("Public", "SettingPassword"))
            {
                XtraMessageBox.Show("رمز عبور اشتباه است");
                return;
            }
            // The values are read and decrypted only after the password has matched.
            foreach (var key in EncryptedKeys)
                panelSetting.Controls[key].Text = ReadEncrypted(key.Split(':')[0], key.Split(':')[1]);
            foreach (var key in PlainKeys)
                panelSetting.Controls[key].Text = _ini.IniReadValue(key.Split(':')[0], key.Split(':')[1]);
            cboInvSoftWare.SelectedIndex = (int)Library.AppUtility.GetInvSoftWare();
            panelPassword.Visible = false;
            panelSetting.Visible = true;
            // From here on, Enter saves the settings instead of trying the password again.
            AcceptButton = btnSave;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            foreach (var key in EncryptedKeys)
            {
                var text = panelSetting.Controls[key].Text.Trim();
                // Text is trimmed; blank stays blank and anything else is encrypted, so an empty
                // DbName box writes an empty value that ReadEncrypted later returns as "".
                _ini.IniWriteValue(key.Split(':')[0], key.Split(':')[1], text == "" ? "" : _encryptor.Encrypt(text));
            }
            foreach (var key in PlainKeys)
                _ini.IniWriteValue(key.Split(':')[0], key.Split(':')[1], panelSetting.Controls[key].Text.Trim());
            // SelectedIndex is -1 when nothing is chosen, and Math.Max writes 0 in that case.
            _ini.IniWriteValue("Params", "InvSoftWare", Math.Max(0, cboInvSoftWare.SelectedIndex).ToString());
            Close();
        }
    }
}
