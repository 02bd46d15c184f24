/*
 * Starts `FmMain` as the program does and checks the start sequence, the menu, the permission
 * rule, re-reading access levels and settings, and the run-line buttons. `Start` writes
 * `Files\Settings.ini` and runs a 50 ms timer that answers the modal dialogs the `FmMain`
 * constructor opens: login as admin, the first company, and OK for anything else. `Open` and the
 * reflective calls invoke `FmMain`'s non-public handlers and methods directly. Tests that change
 * `iBitUser`, `SnUser` or the access-level table put them back in `finally`, because every test
 * shares the same static state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using alrato.DeskTop.eFactor;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using Xunit;

namespace Enterprise.Tests.eFactor
{
    /// <summary>
    /// alrato eFactor from Program.Main's form: FmMain reads Files\Settings.ini beside the program,
    /// loads the parameter catalogue, signs in through fmLogin, takes the company (fmCompany) and
    /// opens the dashboard; then its menu and the permission rule.
    /// </summary>
    [Collection("eFactor")]
    public class StartTests
    {
        /// <summary>
        /// Includes non-public members, since the menu handlers and `SetUser`/`LoadDataCompany` are
        /// reached by reflection.
        /// </summary>
        const BindingFlags All = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        [Fact]
        public void StartSignsInTakesTheCompanyAndEachMenuItemOpensItsForm()
        {
            using (FmMain main = Start())
            {
                Assert.Equal((short)1, alrato.Global.cVariable.IDCompany);
                Assert.Contains(alrato.Global.cVariable.sNameCompany.ToString(), Ui.Get<DevExpress.XtraBars.BarStaticItem>(main, "LabelCompany").Caption);
                Assert.Contains(main.MdiChildren, f => f is FmRptDashboard);
                // The script's company keeps sales contracts.
                Assert.True(Ui.Get<AccordionControlElement>(main, "mItemSalesContract").Visible);

                // Each menu element opens a form of its own: a window in the tabs or a dialog.
                foreach (var item in typeof(FmMain).GetMethods(All).Where(m => m.Name.StartsWith("mItem") && m.Name.EndsWith("_Click") && m.Name != "mItemOp_Click"
                    && m.Name != "mItemChnageCompany_Click")) // with one company there is nothing to choose
                {
                    // Each handler gets a fresh `AccordionControlElement` whose `Text` is the
                    // handler's name, and `Ui.Answer` answers any dialog with Cancel.
                    int before = main.MdiChildren.Length;
                    var shown = Ui.Answer(DialogResult.Cancel, () => item.Invoke(main, new object[] { new AccordionControlElement { Text = item.Name }, EventArgs.Empty }));
                    // A handler passes if it added an MDI child or if a returned string names a
                    // form, matched by an "fm" prefix or by " fm"/" Fm" inside the text. The
                    // failure text lists everything that was returned.
                    Assert.True(main.MdiChildren.Length > before || shown.Any(s => s.StartsWith("fm", StringComparison.OrdinalIgnoreCase) || s.Contains(" fm") || s.Contains(" Fm")), item.Name + ": " + string.Join(" | ", shown));
                }
                // Closing the children keeps these windows from carrying over into the next test's
                // counts.
                foreach (Form f in main.MdiChildren) f.Close();
            }
        }

        [Fact]
        public void AUserWithoutTheAccessLevelIsRefusedTheForm()
        {
            using (FmMain main = Start())
            {
                // The admin bit is kept so that `finally` can restore it.
                byte admin = alrato.Global.cVariable.iBitUser;
                try
                {
                    // A user with no admin bit and no access levels, loaded as FmMain loads them.
                    alrato.Global.cVariable.iBitUser = 0;
                    // Reloads `dtAccessLevelUser` for a user with no bit, so the table holds none
                    // of that user's levels before the first attempt.
                    alrato.DeskTop.DataLayer.cVariable.obCmn.BasicInformation("AccessLevelUser", cVariable.dtAccessLevelUser);
                    // The refusal shows up as a message containing "دسترسی", and no `fmFactor` is
                    // opened.
                    var shown = Ui.Answer(DialogResult.OK, () => Open(main, "mItemFactorCancel_Click"));
                    Assert.Contains(shown, s => s.Contains("دسترسی"));
                    Assert.DoesNotContain(main.MdiChildren, f => f is fmFactor);

                    // Adding the level 100303 row only to the in-memory table is enough for the
                    // same handler to open `fmFactor`.
                    cVariable.dtAccessLevelUser.Rows.Add(100303);
                    Assert.Empty(Ui.Answer(DialogResult.OK, () => Open(main, "mItemFactorCancel_Click")).Where(s => s.Contains("دسترسی")));
                    Assert.Contains(main.MdiChildren, f => f is fmFactor);
                }
                finally
                {
                    alrato.Global.cVariable.iBitUser = admin;
                    cVariable.dtAccessLevelUser.Clear();
                    foreach (Form f in main.MdiChildren) f.Close();
                }
            }
        }

        [Fact]
        public void ASignInTakesTheNewUsersAccessLevelsAndTheCompanysSettingsReloadAsTheyWere()
        {
            using (FmMain main = Start())
            {
                byte admin = alrato.Global.cVariable.iBitUser;
                short sn = alrato.Global.cVariable.SnUser;
                try
                {
                    // With `@TypeCall` 1 this saves level 100303 for the signed-in user in the
                    // database. The `finally` block calls `SaveData` again with `@TypeCall` 3 and
                    // the same user and level.
                    var access = new cAccessLevel();
                    access.SetParam("@TypeCall", (byte)1);
                    access.SetParam("@SnUserRef", sn);
                    access.SetParam("@iAccessLevel", 100303);
                    access.SaveData();
                    alrato.Global.cVariable.iBitUser = 0;
                    // `SetUser(false)` for the same user must read the saved level back into
                    // `dtAccessLevelUser`.
                    typeof(FmMain).GetMethod("SetUser", All).Invoke(main, new object[] { false });
                    Assert.Single(cVariable.dtAccessLevelUser.Select("iAccessLevel=100303"));
                    // Another user without access levels signs in at the status bar's user label.
                    alrato.Global.cVariable.SnUser = 999;
                    // After switching to user 999, `SetUser(true)` must replace the table so the
                    // previous user's level is gone.
                    typeof(FmMain).GetMethod("SetUser", All).Invoke(main, new object[] { true });
                    Assert.Empty(cVariable.dtAccessLevelUser.Select("iAccessLevel=100303"));
                    // A change of company loads the settings again.
                    typeof(FmMain).GetMethod("LoadDataCompany", All).Invoke(main, new object[] { false });
                    // `Single` rather than a non-empty check, so a reload that appended settings
                    // beside the old rows would fail.
                    Assert.Single(cVariable.dsBaseData.dtSettingsMain.Select("sName='AllowedPatterns'"));
                }
                finally
                {
                    alrato.Global.cVariable.iBitUser = admin;
                    alrato.Global.cVariable.SnUser = sn;
                    var access = new cAccessLevel();
                    access.SetParam("@TypeCall", (byte)3);
                    access.SetParam("@SnUserRef", sn);
                    access.SetParam("@iAccessLevel", 100303);
                    access.SaveData();
                    cVariable.dtAccessLevelUser.Clear();
                }
            }
        }

        [Fact]
        public void RunLineButtonsOpenTheirForms()
        {
            using (FmMain main = Start())
            {
                // Each run-line button is answered with Cancel and must produce a returned string
                // ending in a space and the expected form name. Two pairs of buttons share a form.
                Open(main, "mItemRunLine_Click");
                var fm = main.MdiChildren.OfType<FmRunLine>().Single();
                foreach (var (handler, form) in new[] { ("btnLine6S1_Click", "fmImportData"), ("btnLine6S2_Click", "FmCity"), ("btnLine6S3_Click", "FmGoods"),
                    ("btnLine6S4_Click", "fmGroupingOp"), ("btnLine6S5_Click", "fmGroupingOp"), ("btnLine6S6_Click", "fmFactor"), ("btnLine6S7_Click", "fmFactor") })
                    Assert.Contains(Ui.Click(fm, handler, DialogResult.Cancel), s => s.EndsWith(" " + form));
            }
        }

        static void Open(FmMain main, string handler) =>
            typeof(FmMain).GetMethod(handler, All).Invoke(main, new object[] { new AccordionControlElement { Text = handler }, EventArgs.Empty });

        /// <summary>
        /// FmMain as Program.Main creates it, with Files\Settings.ini beside the program pointing at
        /// the fixture's database; the admin signs in at the login form.
        /// </summary>
        static FmMain Start()
        {
            // `Application.StartupPath` is where `FmMain` looks for `Files\Settings.ini`, so the
            // file is written there with the fixture's connection string.
            string files = Path.Combine(Application.StartupPath, "Files");
            Directory.CreateDirectory(files);
            File.WriteAllText(Path.Combine(files, "Settings.ini"), "[Connection]\r\nConnectionString=" + alrato.Global.cVariable.ConnectionString + "\r\nConnectionType=0\r\n[App]\r\nFontName=Tahoma\r\nFontSize=9\r\n");
            FmMain main = null;
            // A Windows Forms timer ticks on the UI thread, so it keeps firing while the
            // constructor's modal dialogs run their own message loops.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Only visible modal forms still waiting for a result are handled. `ToList` takes
                // a snapshot because the handlers close forms and so change `OpenForms`.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && f.DialogResult == DialogResult.None).ToList())
                {
                    // The timer is stopped while a dialog is answered, so that a tick from inside
                    // a handler's own modal loop cannot act on the same form twice. It is
                    // restarted afterwards.
                    timer.Stop();
                    if (f is fmLogin login)
                    {
                        Ui.Get<TextEdit>(login, "textBoxUserName").Text = "admin";
                        Ui.Get<TextEdit>(login, "textBoxUserPassword").Text = "admin";
                        typeof(fmLogin).GetMethod("btnInput_Click", All).Invoke(login, new object[] { null, EventArgs.Empty });
                    }
                    // More than one company (another test's) opens fmCompany: the first one is chosen.
                    else if (f is fmCompany company) typeof(fmCompany).GetMethod("btnSelect_Click", All).Invoke(company, new object[] { null, EventArgs.Empty });
                    else f.DialogResult = DialogResult.OK;
                    timer.Start();
                }
            };
            timer.Start();
            // The constructor runs the whole start sequence, login and company choice included.
            // The timer is disposed even if the constructor throws.
            try { main = new FmMain(); } finally { timer.Dispose(); }
            main.Show();
            // Lets the messages queued by `Show` run before the tests look at the MDI children.
            Application.DoEvents();
            return main;
        }
    }
}
