/*
 * Login proceeds in order: the constructor builds the controls in code and wires the button, the
 * click handler awaits LoginAsync, and LoginAsync stores the reply in Program.RnadSetting and
 * saves it before the form closes. LoginAsync reports every outcome as a string, with null meaning
 * success, so the handler only has to choose between closing and showing the text. The button is
 * off while a request is pending.
 */
using BrariTia.Model.api;
using BrariTia.myClass;
using brarifen;
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BrariTia
{
    /// <summary>
    /// Sign-in to the shop's panel: the phone number and password go to the backend's login API
    /// (SendLogin); its reply (ResLogin) fills the settings and Program.userInfo, then the form
    /// closes for Main.
    /// </summary>
    public class Login : BaseForm
    {
        private readonly TextBox tb_phoneNumber = new TextBox { Name = "tb_phoneNumber", Location = new Point(30, 58), Size = new Size(260, 24) };
        /// <summary>
        /// UseSystemPasswordChar masks the typed characters.
        /// </summary>
        private readonly TextBox tb_password = new TextBox { Name = "tb_password", Location = new Point(30, 102), Size = new Size(260, 24), UseSystemPasswordChar = true };
        private readonly RoundedButton rb_login = new RoundedButton { Name = "rb_login", Location = new Point(30, 140), Size = new Size(260, 34), BackColor = Color.ForestGreen, ForeColor = Color.White, BorderColor = Color.ForestGreen };
        private readonly Label lbl_message = new Label { Name = "lbl_message", Location = new Point(30, 185), Size = new Size(260, 40), ForeColor = Color.Firebrick };

        public Login()
        {
            Text = GlobalString.login;
            ClientSize = new Size(320, 240);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            rb_login.Text = GlobalString.login;
            // This is the number LoginAsync stored at the last successful login, so a returning
            // user only types the password. After DeleteAfterLogout it is null and the box starts
            // empty.
            tb_phoneNumber.Text = Program.RnadSetting.phone_number;
            // This shows which backend base_url the request will go to.
            Controls.Add(new Label { Text = Program.RnadSetting.base_url, Location = new Point(30, 15), AutoSize = true, ForeColor = Color.Gray });
            Controls.Add(new Label { Text = "Phone number", Location = new Point(30, 42), AutoSize = true });
            Controls.Add(new Label { Text = "Password", Location = new Point(30, 86), AutoSize = true });
            Controls.AddRange(new Control[] { tb_phoneNumber, tb_password, rb_login, lbl_message });
            // AcceptButton makes Enter in either text box act as a click on rb_login.
            AcceptButton = rb_login;
            rb_login.Click += rb_login_Click;
        }

        private async void rb_login_Click(object sender, EventArgs e)
        {
            // Disabling the button stops a second request while one is pending. The finally block
            // turns it back on on every path, including after Close, because a return inside try
            // still runs finally.
            rb_login.Enabled = false;
            lbl_message.Text = "";
            try
            {
                string error = await LoginAsync(tb_phoneNumber.Text.Trim(), tb_password.Text);
                if (error == null)
                {
                    // changeFrom is set only on the success path. Closing the window with its own
                    // close button leaves the flag as it was.
                    Program.changeFrom = true;
                    Close();
                    return;
                }
                // On failure the form stays open with the message, and the typed password is kept.
                lbl_message.Text = error;
            }
            finally { rb_login.Enabled = true; }
        }

        /// <summary>Null when the backend accepts the user; otherwise the message to show.</summary>
        private static async Task<string> LoginAsync(string phoneNumber, string password)
        {
            // Only the phone number is checked here. An empty password still goes to the backend,
            // which decides.
            if (string.IsNullOrEmpty(phoneNumber)) return GlobalString.entered_number_invalid;
            var request = new SendLogin { phone_number = phoneNumber, password = password, contery_code = Program.RnadSetting.contery_code };
            // MakeSecureRequestToCSharp returns null on any network failure or timeout (10 s by
            // default). It adds a bearer header only if a token is already stored, which is
            // usually not the case at sign-in.
            string reply = await Helper.MakeSecureRequestToCSharp("POST", Program.RnadSetting.base_url + "api/printer/login", Helper.SerializeToJson(request));
            ResLogin res;
            // DeserializeFromJson returns null for a null, blank or non-JSON reply, so all of
            // these reach the error_login_result_null message below.
            try { res = Helper.DeserializeFromJson<ResLogin>(reply); }
            catch (Newtonsoft.Json.JsonException) { res = null; }
            if (res == null) return GlobalString.error_login_result_null;
            // A reply counts as accepted only with status true, a data object and a non-empty
            // access_token. Otherwise the backend's own message is preferred, with the generic
            // text as the fallback.
            if (!res.status || res.data == null || string.IsNullOrEmpty(res.data.access_token)) return res.message ?? GlobalString.error_login_result_null;

            var s = Program.RnadSetting;
            s.token = res.data.access_token;
            s.phone_number = phoneNumber;
            s.branch_id = res.data.branch_id;
            s.domain = res.data.domain;
            // Without user_info, the previous user's id, name and role stay in the settings
            // unchanged.
            if (res.data.user_info != null)
            {
                s.user_id = res.data.user_info.id;
                s.name = res.data.user_info.name;
                s.family = res.data.user_info.family;
                s.user_role = res.data.user_info.role;
                s.shop_id = res.data.user_info.shop_id;
                s.shop_name = res.data.user_info.shop_name;
            }
            // Saving is awaited before getLoginUserInfo runs, so the settings file already holds
            // the new token when the user info is rebuilt.
            await Helper.SaveInternalSettingsAsync(s);
            Program.userInfo = Program.getLoginUserInfo();
            return null;
        }
    }
}
