/*
 * Drives BrariTia's local HTTP server over real HTTP on loopback. Each test points Program's
 * static settings at a fresh temp data folder, a fixed backend port and free server ports. The
 * server is then started in one of two ways: by signing in through the Login form so Main starts
 * it, or by calling RunServer directly. Requests go through the Post, Get and TryGet helpers.
 * Results are checked in the HTTP replies, in the encrypted offline-order queue file and in Main's
 * grids read on the UI thread. Because Program's fields are static, the constructor resets them
 * for every test, and Dispose stops the server and the static file host and deletes the folder.
 */
using BrariTia;
using BrariTia.Model;
using BrariTia.myClass;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;
using static Enterprise.Tests.BrariTia.BrariStartTests;

namespace Enterprise.Tests.BrariTia
{
    /// <summary>
    /// BrariTia's local HTTP server (LocalServer and its routes), the offline-order queue and the
    /// offline secretary panel. With Main, the server runs as Main starts it; without, as RunServer.
    /// </summary>
    public class BrariLocalServerTests : IDisposable
    {
        /// <summary>
        /// Shared client with a 20 s timeout; the helpers block on .Result, so a route that never
        /// answers fails the test after that time.
        /// </summary>
        private static readonly HttpClient Http = new HttpClient { Timeout = TimeSpan.FromSeconds(20) };
        /// <summary>
        /// A new folder for each test instance, set as Program.pathFile so one test's settings,
        /// cache and queue files are never seen by another; Dispose deletes it.
        /// </summary>
        private readonly string _dataPath = Path.Combine(Path.GetTempPath(), "brari-test-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Chosen once so the backend can be stopped and started again at the same URL that
        /// LoadSettings was given; FreePort only reports a port free at that moment and reserves
        /// nothing.
        /// </summary>
        private readonly int _backendPort = BrariBackendFixture.FreePort();
        private readonly string _server;
        /// <summary>
        /// Null until SignInToMain starts it; the queue test disposes it and creates it again,
        /// which is why Dispose uses ?.
        /// </summary>
        private BrariBackendFixture _backend;
        /// <summary>
        /// The UI-thread task running Program.RunForms, set by SignInToMain; SignOut waits on it to
        /// see the forms loop end.
        /// </summary>
        private Task _forms;

        public BrariLocalServerTests()
        {
            // Set before anything else reads Program.pathFile, so every file the program writes
            // lands in this test's folder.
            Program.pathFile = _dataPath;
            Program.isExit = false;
            Program.changeFrom = false;
            // The backend URL is fixed here although no backend runs yet; SignInToMain starts one
            // on this same port, and tests that only call RunServer start none.
            Program.LoadSettings($"http://127.0.0.1:{_backendPort}/");
            // Both server ports are taken fresh for each test; the offline port is the one the
            // secretary panel's files are served on.
            Program.RnadSetting.local_server_port = BrariBackendFixture.FreePort().ToString();
            Program.RnadSetting.local_server_offline_port = BrariBackendFixture.FreePort().ToString();
            // Created but not started: either Main starts it after sign-in, or the test calls
            // RunServer.
            Program.localServer = new LocalServer();
            // Base URL for relative paths in Post and Get, built from the port just chosen.
            _server = $"http://127.0.0.1:{Program.RnadSetting.local_server_port}/";
        }

        /// <summary>
        /// Read through FilesHelper.ReadEncryptedFile because the file is encrypted on disk; an
        /// empty queue reads as "".
        /// </summary>
        private static string QueuePath => Path.Combine(Program.pathFile, Program.cachePath, Program.jsonOfflineOrdersPath);

        [Fact]
        public void OrderSavedWhileBackendIsDownIsQueuedThenSentAndRegisteredWhenTheLinkReturns()
        {
            // Signing in makes Main start both the server and the socket link; waiting for
            // IsConnected makes the later loss of the link observable.
            var main = SignInToMain();
            WaitUntil(() => main.SocketManager?.IsConnected == true);
            // This machine is the shop's print server (the address the others forward orders to).
            Program.RnadSetting.server_ip_printer = Main.firstIPFinded;
            // Stopping the backend process drops the link, so the order saved next has to go to
            // the offline queue.
            _backend.Dispose();
            WaitUntil(() => !main.SocketManager.IsConnected);

            // A queued order replies with status true and an offlineCode; the queue file then
            // holds an entry keyed by that code in quotes, and the first row of the offline grid
            // shows the same code.
            var reply = JObject.Parse(Post("saveorder", "{\"branch_id\":5,\"must_pay\":120000,\"order_items\":[{\"id\":1,\"product_name\":\"Pizza\",\"count\":2,\"price\":60000}]}"));
            Assert.True((bool)reply["status"]);
            string code = (string)reply["offlineCode"];
            Assert.Contains("\"" + code + "\" : {", FilesHelper.ReadEncryptedFile(QueuePath));
            Assert.Equal(code, OnUi(main, () => Grid(main, "dataGridView_offlineOrder").Rows[0].Cells["col_offline_idOfjson"].Value?.ToString()));
            // A second order, deleted by its row's button (the newest row is the first), is never sent.
            string deleted = (string)JObject.Parse(Post("saveorder", "{\"branch_id\":5,\"must_pay\":90000,\"order_items\":[{\"id\":2,\"product_name\":\"Salad\",\"count\":1,\"price\":90000}]}"))["offlineCode"];
            // Two rows once the second order is queued; row 0 is the newer one, so the click at
            // row 0 removes the order whose code is in deleted.
            WaitUntil(() => OnUi(main, () => Grid(main, "dataGridView_offlineOrder").Rows.Count) == 2);
            // OnCellContentClick is protected, so reflection raises CellContentClick on the delete
            // column as a user's click would.
            OnUi(main, () => typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Grid(main, "dataGridView_offlineOrder"),
                new object[] { new DataGridViewCellEventArgs(Grid(main, "dataGridView_offlineOrder").Columns["col_offline_delete"].Index, 0) }));
            WaitUntil(() => OnUi(main, () => Grid(main, "dataGridView_offlineOrder").Rows.Count) == 1);
            Assert.DoesNotContain("\"" + deleted + "\"", FilesHelper.ReadEncryptedFile(QueuePath));

            // A new fixture on the same port is the backend returning at the URL Main already
            // uses; the order still queued is then sent and shows up in the registered grid.
            _backend = new BrariBackendFixture(_backendPort);
            WaitUntil(() => OnUi(main, () => Grid(main, "dgv_orderRegistered").Rows.Count) == 1);
            // Once the order is sent, both the offline grid and the queue file are empty of it; a
            // server id other than "0" in column 1 shows the backend assigned one.
            Assert.Equal(0, OnUi(main, () => Grid(main, "dataGridView_offlineOrder").Rows.Count));
            Assert.DoesNotContain("\"" + code + "\"", FilesHelper.ReadEncryptedFile(QueuePath));
            Assert.NotEqual("0", OnUi(main, () => Grid(main, "dgv_orderRegistered").Rows[0].Cells[1].Value?.ToString()));
            SignOut(main);
        }

        [Fact]
        public void GetDataTellsThePanelWhatBecameOfItsOfflineOrders()
        {
            // offlineOrderRegistered is static on Main, so entries are set without opening Main:
            // 9001 registered with server id 1001 and code 501, 9002 refused with a message, and
            // 9003 absent.
            Main.offlineOrderRegistered["9001"] = new OfflineOrderGrid { offline_order_id = 9001, orderIdServer = 1001, orderCodeServer = 501 };
            Main.offlineOrderRegistered["9002"] = new OfflineOrderGrid { offline_order_id = 9002, message = "Branch closed" };
            // Starts the server without Main; true on success, as asserted.
            Assert.True(Program.localServer.RunServer());

            // order_ids is a JSON array escaped into the query. The reply's ordersInfo maps each
            // known id to onlineOrderId and orderCode, or to message, and leaves unknown ids out,
            // as the null for 9003 shows.
            var orders = JObject.Parse(Get("getdata?order_ids=" + Uri.EscapeDataString("[9001,9002,9003]")))["ordersInfo"];
            Assert.Equal(1001, (long)orders["9001"]["onlineOrderId"]);
            Assert.Equal(501, (long)orders["9001"]["orderCode"]);
            Assert.Equal("Branch closed", (string)orders["9002"]["message"]);
            Assert.Null(orders["9003"]);
        }

        [Theory]
        [InlineData("{\"status\":false,\"machineName\":\"other\"}")]
        [InlineData("{\"status\":tru")]
        public void CheckOtherAppAnswersWithThisMachinesInfo(string body)
        {
            // A well-formed body with other values and a truncated body get the same answer, so
            // the reply never depends on what was posted.
            Assert.True(Program.localServer.RunServer());
            var reply = JObject.Parse(Post("checkOtherApp", body));
            Assert.True((bool)reply["status"]);
            Assert.Equal(Environment.MachineName, (string)reply["machineName"]);
        }

        [Theory]
        [InlineData("{\"branch_id\":5,")]
        [InlineData("{\"branch_id\":5}{\"branch_id\":5}")]
        public void SaveOrderRefusesABodyThatIsNotOneJsonObject(string body)
        {
            // This machine is made the print server, so the order would be handled here rather
            // than forwarded; any refusal then comes from the body alone.
            Program.RnadSetting.server_ip_printer = Main.firstIPFinded = "127.0.0.1";
            Assert.True(Program.localServer.RunServer());
            // One unfinished object and two objects back to back are both refused with the
            // empty-info message, and the queue file stays "".
            var reply = JObject.Parse(Post("saveorder", body));
            Assert.False((bool)reply["status"]);
            Assert.Equal(brarifen.GlobalString.localserver_send_info_is_empty, (string)reply["message"]);
            Assert.Equal("", FilesHelper.ReadEncryptedFile(QueuePath));
        }

        [Fact]
        public void SaveOrderOnAMachineThatIsNotThePrintServerIsForwardedToIt()
        {
            Program.RnadSetting.server_ip_printer = "127.0.0.1";
            Main.firstIPFinded = null;
            Assert.True(Program.localServer.RunServer());
            // While the print server can't be reached the order is refused, and the same order sent again is not taken for a duplicate.
            Assert.False((bool)JObject.Parse(Post("saveorder", "{\"branch_id\":5}"))["status"]);
            // The print server's local server (its port is the program's 60124).
            var printServer = new HttpListener();
            // Listens where the print server's local server is reached; the order must arrive at
            // /saveorder there unchanged.
            printServer.Prefixes.Add("http://127.0.0.1:60124/");
            printServer.Start();
            // Answers exactly one request with status true and offlineCode 77, and returns the
            // path and body it received so both can be compared.
            var received = Task.Run(() =>
            {
                var context = printServer.GetContext();
                string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                byte[] reply = Encoding.UTF8.GetBytes("{\"status\":true,\"offlineCode\":77}");
                context.Response.OutputStream.Write(reply, 0, reply.Length);
                context.Response.Close();
                return context.Request.Url.AbsolutePath + " " + body;
            });
            try
            {
                // 77 in the local reply shows the print server's answer is passed back to the
                // caller as it came.
                Assert.Equal(77, (int)JObject.Parse(Post("saveorder", "{\"branch_id\":5}"))["offlineCode"]);
                Assert.Equal("/saveorder {\"branch_id\":5}", received.Result);
            }
            finally { printServer.Close(); }
        }

        [Fact]
        public void NewPanelVersionIsDownloadedUnpackedAndServedOnTheOfflinePort()
        {
            // Skips the first-run secretary-panel download, as in BrariMain, so only the version
            // event below brings the new panel.
            Program.RnadSetting.isFirstTimeAutoInstallerExecuted = true;
            var main = SignInToMain();
            // The panel announces a new release of the offline secretary panel.
            WaitUntil(() => (int)JObject.Parse(Post(_backend.Url + "api/test/emit/res_panel_version", "{\"status\":true,\"data\":{\"offline_version\":2}}"))["clients"] == 1);
            string index = null;
            // TryGet gives null while nothing answers on the offline port, so this waits through
            // the download, the unpacking and the start of the static host.
            WaitUntil(() => (index = TryGet($"http://127.0.0.1:{Program.RnadSetting.local_server_offline_port}/")) != null);
            Assert.Contains("Offline secretary panel", index);
            // The release version carried by the event is kept in the settings.
            Assert.Equal(2, Program.RnadSetting.offline_secretary_release_version);
            SignOut(main);
        }

        [Fact]
        public void PanelServedWhenTheProgramLastEndedIsServedAgainAtTheNextStart()
        {
            // The last run ended with the panel served: its files, and the settings saved at the exit.
            Program.RnadSetting.isFirstTimeAutoInstallerExecuted = true;
            // is_run_owin_server set to true, together with files in savedNuxtServer, reproduces a
            // run that ended while serving the panel. Main must serve these files on the offline
            // port after sign-in without any download.
            Program.RnadSetting.is_run_owin_server = true;
            Directory.CreateDirectory(Program.savedNuxtServer);
            File.WriteAllText(Path.Combine(Program.savedNuxtServer, "index.html"), "Offline secretary panel");
            // Saved and then loaded again, so the flags come from the settings file as at a real
            // start and not only from memory.
            Helper.SaveInternalSettingsAsync(Program.RnadSetting).Wait();
            Program.LoadSettings(Program.RnadSetting.base_url);
            var main = SignInToMain();
            WaitUntil(() => TryGet($"http://127.0.0.1:{Program.RnadSetting.local_server_offline_port}/") != null);
            SignOut(main);
        }

        private Main SignInToMain()
        {
            // The backend is started on the fixed port before the forms. Sign-in then goes through
            // Login's own controls, and the method returns once Main opens.
            _backend = new BrariBackendFixture(_backendPort);
            _forms = UiThread.Post(Program.RunForms);
            var login = WaitForForm<Login>(null);
            OnUi(login, () =>
            {
                Find<TextBox>(login, "tb_phoneNumber").Text = "09120000001";
                Find<TextBox>(login, "tb_password").Text = "brari-1234";
                Find<Button>(login, "rb_login").PerformClick();
                return 0;
            });
            return WaitForForm<Main>(null);
        }

        private void SignOut(Main main)
        {
            // Calls Main's private logout, which brings Login back; closing Login ends RunForms,
            // and the assert fails if the forms task has not finished within 20 s.
            OnUi(main, () => typeof(Main).GetMethod("logout", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, null));
            var login = WaitForForm<Login>(null);
            OnUi(login, () => { login.Close(); return 0; });
            Assert.True(_forms.Wait(20000));
        }

        private static DataGridView Grid(Main main, string name) => Find<DataGridView>(main, name);

        /// <summary>
        /// A path starting with http is used as a full URL (the backend's test routes); any other
        /// path is relative to the local server. The reply body is returned whatever its status
        /// code.
        /// </summary>
        private string Post(string path, string body) => Http.PostAsync(path.StartsWith("http") ? path : _server + path,
            new StringContent(body, Encoding.UTF8, "application/json")).Result.Content.ReadAsStringAsync().Result;

        /// <summary>
        /// GetStringAsync throws on a non-success status, unlike Post.
        /// </summary>
        private string Get(string path) => Http.GetStringAsync(_server + path).Result;

        private static string TryGet(string url)
        {
            // Any failure, whether a refused connection, an error status or a timeout, gives null,
            // which is what lets WaitUntil retry.
            try { return Http.GetStringAsync(url).Result; } catch { return null; }
        }

        public void Dispose()
        {
            // The server and the static file host are stopped, and webapp is cleared so the next
            // test starts a new host; tests that opened Main sign out on their own.
            Program.localServer?.StopServer();
            ServeStaticFile.webapp?.Dispose();
            ServeStaticFile.webapp = null;
            _backend?.Dispose();
            Program.userInfo = null;
            try { Directory.Delete(_dataPath, true); } catch { }
        }
    }
}
