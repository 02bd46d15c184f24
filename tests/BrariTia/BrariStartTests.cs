/*
 * Runs the desktop client in-process from its start. Each test points Program's static settings at
 * a fresh temp folder and the backend fixture, then starts Program.RunForms on a dedicated STA
 * thread. It waits for forms to appear in Application.OpenForms and works their controls by name
 * through Invoke. All tests share Program's statics, so the constructor resets them before every
 * test and Dispose stops the local server and deletes the folder.
 */
using BrariTia;
using BrariTia.Model;
using BrariTia.myClass;
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace Enterprise.Tests.BrariTia
{
    /// <summary>
    /// BrariTia from its start: settings, the login form against the backend stand-in, Main,
    /// logout; and Main's settings kept over a restart. The forms run on their own UI thread
    /// through Program.RunForms, the loop Program.Main runs.
    /// </summary>
    public class BrariStartTests : IClassFixture<BrariBackendFixture>, IDisposable
    {
        private readonly BrariBackendFixture _backend;
        /// <summary>
        /// xUnit builds one instance per test, so every test gets its own empty settings folder and
        /// no saved file carries over.
        /// </summary>
        private readonly string _dataPath = Path.Combine(Path.GetTempPath(), "brari-test-" + Guid.NewGuid().ToString("N"));
        private Task _forms;

        public BrariStartTests(BrariBackendFixture backend)
        {
            _backend = backend;
            // pathFile must be set before LoadSettings so the settings are read from, and later
            // saved to, this test's folder.
            Program.pathFile = _dataPath;
            Program.isExit = false;
            Program.changeFrom = false;
            Program.LoadSettings(backend.Url);
            // LoadSettings fills RnadSetting (the restart test nulls it and reads it back after
            // the call), so the free port is written only after loading.
            Program.RnadSetting.local_server_port = BrariBackendFixture.FreePort().ToString();
            Program.localServer = new LocalServer();
        }

        [Fact]
        public void StartLoginRefusesWrongPasswordOpensMainAndLogoutReturnsToLogin()
        {
            StartForms();
            var login = WaitForForm<Login>(null);
            SignIn(login, "09120000001", "not-the-password");
            // The refused attempt shows up only as a non-empty message label; the form must stay
            // open and no user may be set.
            WaitUntil(() => OnUi(login, () => Find<Label>(login, "lbl_message").Text) != "");
            Assert.Null(Program.userInfo);
            Assert.False(OnUi(login, () => login.IsDisposed));

            SignIn(login, "09120000001", "brari-1234");
            var main = WaitForForm<Main>(null);
            Assert.Equal("Sara", Program.userInfo.name);
            Assert.Equal(5, Program.RnadSetting.branch_id);
            OnUi(main, () =>
            {
                var tabs = Find<TabControl>(main, "tabControlMain").TabPages.Cast<TabPage>().Select(t => t.Name).ToList();
                Assert.Contains("tabPageCommunications", tabs);
                Assert.Contains("tabPageOfflineSetting", tabs);
                Assert.True(Field<NotifyIcon>(main, "notifyIcon1").Visible);
                Assert.Contains("Sara Karimi", Find<Label>(main, "lbl_userInfo").Text);
                return 0;
            });

            // logout is private, so it is found by reflection and invoked on Main's own thread.
            OnUi(main, () => typeof(Main).GetMethod("logout", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, null));
            // The first Login is excluded, so only a Login shown after logout counts.
            var loginAgain = WaitForForm<Login>(login);
            Assert.Null(Program.userInfo);
            Assert.Null(Program.RnadSetting.token);
            StopForms(loginAgain);
        }

        [Fact]
        public void PrintOptionAndPortChangedInMainSurviveRestart()
        {
            Program.RnadSetting.token = "token";
            Program.RnadSetting.is_offline = true; // no link to the panel: this token is no session of it
            Program.RnadSetting.name = "Sara";
            // A user built from the settings lets RunForms open Main directly, which is why the
            // test waits for Main rather than Login.
            Program.userInfo = Program.getLoginUserInfo();
            Program.RnadSetting.localPrinterInfos.Add(new LocalPrinterInfo { local_name = "Kitchen", printer_id = 21, isSalon = true }); // mapped before
            string port = BrariBackendFixture.FreePort().ToString();
            StartForms();
            var main = WaitForForm<Main>(null);
            OnUi(main, () =>
            {
                Find<CheckBox>(main, "cb_dont_show_tax").Checked = true;
                Find<CheckBox>(main, "cb_showLogo").Checked = true;
                Find<CheckBox>(main, "cb_autoStartUp").Checked = false; // on by default
                Find<TextBox>(main, "tb_server_port").Text = port;
                // Logout saves the settings, as a full exit does before the process ends.
                typeof(Main).GetMethod("logout", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, null);
                return 0;
            });
            // The Login that logout opens is closed so RunForms returns and _forms completes.
            StopForms(WaitForForm<Login>(null));

            // Restart: the settings come again from the file.
            Program.RnadSetting = null;
            Program.LoadSettings(_backend.Url);
            Assert.True(Program.RnadSetting.dont_show_tax);
            Assert.True(Program.RnadSetting.show_logo);
            Assert.False(Program.RnadSetting.autoStartApp);
            Assert.Equal(port, Program.RnadSetting.local_server_port);
            Assert.Equal(21, Program.RnadSetting.localPrinterInfos.Single().printer_id);
            bool shownChecked = false; string shownPort = null;
            // A fresh Main built on the STA thread must show the reloaded values in its controls,
            // not only in RnadSetting.
            RunSta(() =>
            {
                using (var again = new Main())
                {
                    shownChecked = Find<CheckBox>(again, "cb_dont_show_tax").Checked;
                    shownPort = Find<TextBox>(again, "tb_server_port").Text;
                }
            });
            Assert.True(shownChecked);
            Assert.Equal(port, shownPort);
        }

        private void StartForms() => _forms = UiThread.Post(Program.RunForms);

        private void StopForms(Form login)
        {
            OnUi(login, () => { login.Close(); return 0; });
            // Bounded at 20 seconds: if the loop never ends, the test fails instead of hanging the
            // run.
            Assert.True(_forms.Wait(20000));
        }

        private static void SignIn(Form login, string phone, string password) => OnUi(login, () =>
        {
            Find<TextBox>(login, "tb_phoneNumber").Text = phone;
            Find<TextBox>(login, "tb_password").Text = password;
            Find<Button>(login, "rb_login").PerformClick();
            return 0;
        });

        internal static T WaitForForm<T>(Form notThis) where T : Form
        {
            T form = null;
            // Only a visible form with a created handle counts, since Invoke needs the handle;
            // notThis skips a form already seen.
            WaitUntil(() => (form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f != notThis && f.IsHandleCreated && f.Visible)) != null);
            return form;
        }

        internal static void WaitUntil(Func<bool> condition, int seconds = 30)
        {
            // Polls every 100 ms against a wall-clock deadline, 30 seconds by default; a condition
            // still false after it fails the test.
            var until = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                Assert.True(DateTime.Now < until, "timed out");
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Control.Invoke runs f on the control's thread and returns its result boxed; the lambdas
        /// that return 0 exist only because Func needs a result.
        /// </summary>
        internal static R OnUi<R>(Control control, Func<R> f) => (R)control.Invoke(f);

        /// <summary>
        /// The search is recursive; Single throws if the name is missing or appears more than once.
        /// </summary>
        internal static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

        private static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        private static void RunSta(Action action) => UiThread.Post(action).GetAwaiter().GetResult();

        /// <summary>
        /// The UI thread of these tests. Mono's WindowsFormsSynchronizationContext posts to the
        /// first thread that made one (another test's, maybe), so this thread's awaits are given
        /// a context that posts to a control of its own.
        /// </summary>
        internal static class UiThread
        {
            /// <summary>
            /// A single thread drains this queue in order, so posted work runs one item at a time
            /// and RunForms holds back later posts until it returns.
            /// </summary>
            private static readonly BlockingCollection<Action> Queue = new BlockingCollection<Action>();

            static UiThread()
            {
                var thread = new Thread(() =>
                {
                    // The marshal control is created on this thread, so BeginInvoke on it lands
                    // back here.
                    var marshal = new Control();
                    marshal.CreateControl();
                    foreach (var work in Queue.GetConsumingEnumerable())
                    {
                        // AutoInstall is off while work runs so forms it creates keep the
                        // ControlContext set next instead of installing their own; it is turned
                        // back on afterwards.
                        WindowsFormsSynchronizationContext.AutoInstall = false;
                        SynchronizationContext.SetSynchronizationContext(new ControlContext(marshal));
                        try { work(); } finally { WindowsFormsSynchronizationContext.AutoInstall = true; }
                    }
                }) { IsBackground = true };
                // WinForms and its dialogs need a single-threaded apartment.
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
            }

            private sealed class ControlContext : SynchronizationContext
            {
                private readonly Control _control;
                public ControlContext(Control control) { _control = control; }
                public override void Post(SendOrPostCallback d, object state) => _control.BeginInvoke(d, state);
                public override void Send(SendOrPostCallback d, object state) => _control.Invoke(d, state);
                /// <summary>
                /// The context holds only the control, so the same instance serves as its own copy.
                /// </summary>
                public override SynchronizationContext CreateCopy() => this;
            }

            public static Task Post(Action action)
            {
                var done = new TaskCompletionSource<bool>();
                // The exception goes into the task, so the loop thread survives and the caller
                // sees the failure from Wait or GetResult.
                Queue.Add(() => { try { action(); done.SetResult(true); } catch (Exception e) { done.SetException(e); } });
                return done.Task;
            }
        }

        public void Dispose()
        {
            Program.localServer?.StopServer();
            Program.userInfo = null;
            // Failures to delete the folder are ignored so cleanup cannot fail a test.
            try { Directory.Delete(_dataPath, true); } catch { }
        }
    }
}
