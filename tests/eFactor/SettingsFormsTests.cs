/*
 * Drives the eFactor settings forms against the fixture's database and checks what they leave
 * behind: a new user with a password and an access level, a password change, the company choice,
 * the settings form and user messages. The helpers `Sql`, `LogsIn` and `SetPassword` each open and
 * dispose their own connection or form, so the tests can call them in any order. Two tests replace
 * the signed-in user held in `alrato.Global.cVariable` and restore it in `finally`. The shared
 * "eFactor" collection keeps xUnit from running these tests in parallel with the others that use
 * the same globals.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using alrato.DeskTop.eFactor;
using DevExpress.XtraEditors;
using Xunit;

namespace Enterprise.Tests.eFactor
{
    /// <summary>The settings forms: users and access levels, passwords, company choice, settings, messages.</summary>
    [Collection("eFactor")]
    public class SettingsFormsTests
    {
        static object Sql(string sql, string value)
        {
            using (var con = new SqlConnection(alrato.Global.cVariable.ConnectionString.ToString()))
            using (var cmd = new SqlCommand(sql, con))
            {
                con.Open();
                cmd.Parameters.AddWithValue("@v", value);
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// Fills the user name and password, then invokes the input handler. A sign-in counts as
        /// accepted only when the form ends with `DialogResult.OK`, so any refusal reads as false.
        /// </summary>
        static bool LogsIn(string name, string pw)
        {
            using (var fm = new fmLogin())
            {
                fm.Show();
                Ui.Get<TextEdit>(fm, "textBoxUserName").Text = name;
                Ui.Get<TextEdit>(fm, "textBoxUserPassword").Text = pw;
                Ui.Click(fm, "btnInput_Click");
                return fm.DialogResult == DialogResult.OK;
            }
        }

        /// <summary>Sets a password through the form, as FmUsers and FmMain open it; returns the messages shown.</summary>
        static System.Collections.Generic.List<string> SetPassword(short sn, string pw, string pwOld = null)
        {
            // Both new-password boxes get the same text, so any refusal must come from the form's
            // other checks. When `pwOld` is null the current-password box is left untouched.
            using (var fm = new fmUsersChangePassword(sn))
            {
                fm.Show();
                if (pwOld != null) Ui.Get<TextEdit>(fm, "textBoxPW").Text = pwOld;
                Ui.Get<TextEdit>(fm, "textBoxPWNew").Text = pw;
                Ui.Get<TextEdit>(fm, "textBoxPWNewRepeat").Text = pw;
                return Ui.Click(fm, "btnSave_Click");
            }
        }

        [Fact]
        public void NewUserGetsAPasswordAndAnAccessLevelAndLogsIn()
        {
            short sn;
            using (var fm = new FmUsers())
            {
                fm.Show();
                Ui.Get<TextEdit>(fm, "textBoxUserName").Text = "sara";
                Ui.Get<TextEdit>(fm, "textBoxFirstName").Text = "سارا";
                Ui.Get<TextEdit>(fm, "textBoxLastName").Text = "نوری";
                // Saving a new user must open `fmUsersChangePassword`, which shows up as a
                // returned string ending in that form's name.
                Assert.Contains(Ui.Click(fm, "btnInsert_Click"), m => m.EndsWith("fmUsersChangePassword"));
                var bs = Ui.Get<BindingSource>(fm, "bs");
                // An unboxing cast needs the exact type, so this line fails unless the `Sn` column
                // holds an Int16.
                sn = (short)((DataRowView)bs.Current)["Sn"];
                Assert.Equal("sara", ((DataRowView)bs.Current)["sName"]);

                var bsAccess = Ui.Get<BindingSource>(fm, "bsAccess");
                // `Find` gives the index of the row whose `iAccessLevel` is 100202, and that row
                // becomes current so `btnAllow_Click` acts on it.
                bsAccess.Position = bsAccess.Find("iAccessLevel", 100202);
                Assert.Empty(Ui.Click(fm, "btnAllow_Click"));
                Assert.True((bool)((DataRowView)bsAccess.Current)["bAllow"]);
            }
            // Before any password is set, signing in with the later password must be refused.
            Assert.False(LogsIn("sara", "sara-1"));
            // Setting another user's password must leave the signed-in admin's cached `UserPW` as
            // it was.
            string adminPW = alrato.Global.cVariable.UserPW;
            Assert.Empty(SetPassword(sn, "sara-1"));
            Assert.Equal(adminPW, alrato.Global.cVariable.UserPW);
            Assert.True(LogsIn("sara", "sara-1"));
        }

        [Fact]
        public void ChangedPasswordRetiresTheOldOne()
        {
            var users = new cUsers();
            users.Save(1, 0, "علی", "رضایی", "ali", 0);
            short sn = Convert.ToInt16(users.Sn);
            Assert.Empty(SetPassword(sn, "old-1"));

            // The admin's identity is kept so that `finally` can restore it whatever the asserts
            // do.
            var admin = (alrato.Global.cVariable.SnUser, alrato.Global.cVariable.iBitUser, alrato.Global.cVariable.UserPW);
            var login = new cLogin();
            // `GetData` is given the password already passed through `EncryptString`. Ali's
            // number, bits and password are then copied into the globals, so the form runs as if
            // ali had signed in and checks the current password.
            login.GetData("ali", alrato.Global.cFunctions.EncryptString("old-1"), 0);
            (alrato.Global.cVariable.SnUser, alrato.Global.cVariable.iBitUser, alrato.Global.cVariable.UserPW) = (login.SnUser, login.iBitUser, login.UserPW);
            try
            {
                // A wrong current password must be refused with the form's incorrect-password
                // message. Only after that does the right one, "old-1", go through.
                Assert.Contains(SetPassword(sn, "new-1", "wrong"), m => m.Contains("گذرواژه فعلی نادرست است"));
                Assert.Empty(SetPassword(sn, "new-1", "old-1"));
            }
            finally
            {
                (alrato.Global.cVariable.SnUser, alrato.Global.cVariable.iBitUser, alrato.Global.cVariable.UserPW) = admin;
            }
            // The old password must stop working once the new one is saved.
            Assert.False(LogsIn("ali", "old-1"));
            Assert.True(LogsIn("ali", "new-1"));
        }

        [Fact]
        public void CompanyChosenIsTheOneSet()
        {
            var users = new cUsers();
            users.Save(1, 0, "مینا", "کاظمی", "mina", 0);
            // For this freshly saved user the constructor alone decides: `bShow` is false and
            // company 1 is chosen without a dialog.
            using (var fm = new fmCompany(Convert.ToInt16(users.Sn)))
            {
                Assert.False(fm.bShow);
                Assert.Equal((short)1, fm.IDCompany);
            }

            // The INSERT and the SELECT run as one batch, so `ExecuteScalar` returns the `Sn` of
            // the first row with that name. `Convert.ToInt16` throws if no row comes back.
            short sn2 = Convert.ToInt16(Sql("INSERT INTO dbo.Company (sName) VALUES (@v) SELECT Sn FROM dbo.Company WHERE sName = @v", "شرکت دوم"));
            // With two companies the admin's form wants to be shown, and its list starts on
            // company 1.
            using (var fm = new fmCompany(alrato.Global.cVariable.SnUser))
            {
                Assert.True(fm.bShow);
                fm.Show();
                var bs = Ui.Get<BindingSource>(fm, "bs");
                Assert.Equal((short)1, ((DataRowView)bs.Current)["Sn"]);
                bs.Position = bs.Find("Sn", sn2);
                Assert.Empty(Ui.Click(fm, "btnSelect_Click"));
                Assert.Equal(sn2, fm.IDCompany);
            }
        }

        [Fact]
        public void SettingsAreSavedAndReadBack()
        {
            using (var fm = new fmSetting())
            {
                fm.Show();
                // The fixture's stored tax memory ID is expected to be "A1B2C3".
                Assert.Equal("A1B2C3", Ui.Get<TextEdit>(fm, "EditIDTax").Text);
                Ui.Get<TextEdit>(fm, "EditIDTax").Text = "A1B";
                // A three-character ID is refused with a message about six characters.
                Assert.Contains(Ui.Click(fm, "btnSave_Click"), m => m.Contains("شش کاراکتر"));
                Ui.Get<TextEdit>(fm, "EditIDTax").Text = "A1B2C3";
                // Clearing the global first means the later assert proves the save wrote the value
                // back, not that the old one survived.
                alrato.Global.cVariable.IDTax = string.Empty;
                Ui.Get<TextEdit>(fm, "EditRegistrationNumber").Text = "R-55";
                Ui.Get<TextEdit>(fm, "EditsNameView").Text = "vSales";
                Ui.Get<CheckEdit>(fm, "cBoxEntityOtherTaxEnable").Checked = true;
                Assert.Empty(Ui.Click(fm, "btnSave_Click"));
            }
            // The unqualified `cVariable` here is a different class from
            // `alrato.Global.cVariable`.
            Assert.True(cVariable.bEntityOtherTaxEnable);
            // The send takes the tax memory ID saved here.
            Assert.Equal("A1B2C3", alrato.Global.cVariable.IDTax);
            // and the automatic import reads the view named here.
            Assert.Equal("vSales", alrato.Global.cVariable.IntermediaryView);
            // A second form instance shows the values were read back from storage, not kept in the
            // first form.
            using (var fm = new fmSetting())
            {
                fm.Show();
                Assert.Equal("R-55", Ui.Get<TextEdit>(fm, "EditRegistrationNumber").Text);
                Assert.True(Ui.Get<CheckEdit>(fm, "cBoxEntityOtherTaxEnable").Checked);
                // Only the checkbox that was ticked is saved as ticked; the neighbouring one stays
                // off.
                Assert.False(Ui.Get<CheckEdit>(fm, "cBoxEntityOtherLegalEnabled").Checked);
            }
        }

        [Fact]
        public void MessagesAreShownAndMarkedRead()
        {
            // Inserts one message with `bStopProgram` set, so the form below has something unread
            // to show.
            Sql("INSERT INTO dbo.Messages (iPlaceCall, SnUser, IDCompany, iDate, sTitle, sMessage, bStopProgram) VALUES (0, 1, 0, 14030101, N'به روز رسانی', @v, 1)", "نسخه جدید را نصب کنید");
            using (var fm = new fmMessagesUser(0, 1, 1))
            {
                Assert.True(fm.bShow);
                Assert.True(fm.bExistsUnreadMessage);
                fm.Show();
                Assert.Equal("نسخه جدید را نصب کنید", Ui.Get<MemoEdit>(fm, "memoMessage").Text);
                Assert.Empty(Ui.Click(fm, "btnRead_Click"));
                Assert.False(fm.bExistsUnreadMessage);
            }
            // Once the message is marked read, a new form for the same arguments has nothing to
            // show.
            using (var fm = new fmMessagesUser(0, 1, 1))
                Assert.False(fm.bShow);
        }
    }
}
