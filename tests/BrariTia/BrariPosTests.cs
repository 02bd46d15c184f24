/*
 * Tests card-reader payments from request to backend. The constructor starts a backend fixture and
 * a LAN PosDevice terminal, then signs in through the Login form. It waits until Main's socket is
 * linked and terminal 33 is known. Payments are then asked for over the local server's /posbank
 * route or from the terminals grid. Sent waits for Main's transaction grid to mark them sent, then
 * compares the program's transaction file with what the backend received. Dispose signs out, ends
 * the forms loop and stops the server, the device and the backend, deleting the data folder last.
 */
using BrariTia;
using BrariTia.Model;
using BrariTia.myClass;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;
using static Enterprise.Tests.BrariTia.BrariStartTests;

namespace Enterprise.Tests.BrariTia
{
    /// <summary>
    /// Card-reader payments: the local server's /posbank route and the terminals grid's test, for
    /// the terminals the backend gives at init_printer (users.json: one per psp). The AP terminal
    /// is a PosDevice on the LAN (127.0.0.1); the other psps' libraries answer in-process.
    /// </summary>
    public class BrariPosTests : IDisposable
    {
        /// <summary>
        /// Shared client with a 30 s timeout; Pay blocks on it until /posbank replies.
        /// </summary>
        private static readonly HttpClient Http = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
        private readonly string _dataPath = Path.Combine(Path.GetTempPath(), "brari-test-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Started in the constructor before sign-in and stopped in Dispose; the numbers are those
        /// given for terminal 33 in users.json.
        /// </summary>
        private readonly PosDevice.Terminal _device = new PosDevice.Terminal(8888, 10000033, 200000033); // users.json's AP terminal
        private readonly BrariBackendFixture _backend;
        private readonly Task _forms;
        private Main _main;

        public BrariPosTests()
        {
            Program.pathFile = _dataPath;
            Program.isExit = false;
            Program.changeFrom = false;
            // The backend starts first because its URL is what LoadSettings is given.
            _backend = new BrariBackendFixture();
            Program.LoadSettings(_backend.Url);
            Program.RnadSetting.local_server_port = BrariBackendFixture.FreePort().ToString();
            Program.RnadSetting.local_server_offline_port = BrariBackendFixture.FreePort().ToString();
            Program.localServer = new LocalServer();
            // The device listens before the forms start, so it is there for the first payment.
            _device.Start();
            _forms = UiThread.Post(Program.RunForms);
            var login = WaitForForm<Login>(null);
            OnUi(login, () =>
            {
                Find<TextBox>(login, "tb_phoneNumber").Text = "09120000001";
                Find<TextBox>(login, "tb_password").Text = "brari-1234";
                Find<Button>(login, "rb_login").PerformClick();
                return 0;
            });
            // Three conditions are waited for: the server's reference to Main, a live socket link,
            // and terminal 33. That terminal exists only once the backend's terminals have
            // arrived, and the tests use it straight away.
            WaitUntil(() => (_main = Program.localServer.mainForm) != null && _main.SocketManager?.IsConnected == true && Program.localServer.FindTerminalById(33) != null);
        }

        [Theory]
        [InlineData("IRAN_KISH", 31)]
        [InlineData("PARSIAN", 32)]
        [InlineData("AP", 33)]
        [InlineData("BEH_PARDAKHTE_MELLAT", 34)]
        [InlineData("SEP", 35)]
        [InlineData("NOVIN", 36)]
        public void PaymentsThroughThePosRouteReturnTheDevicesApprovalSavedAndSent(string psp, int terminalId)
        {
            // Checks that the terminal id maps to the expected psp, which comes from the backend's
            // terminal list.
            Assert.Equal(psp, Program.localServer.FindTerminalById(terminalId).psp_name);
            // Three sales in a row on one terminal; sale n makes Sent wait for n sent rows, and
            // the last transaction the backend got must carry this reply's reference number.
            for (int sale = 1; sale <= 3; sale++)
            {
                var reply = Pay(5000, terminalId);
                Assert.True((bool)reply["status"], $"sale {sale}: {reply["message"]}");
                Assert.Equal(5000, (int)reply["amount"]);
                Assert.False(string.IsNullOrEmpty((string)reply["reference_number"]));
                var sent = Sent(sale);
                Assert.Equal(terminalId, (int)sent["pos_terminal_id"]);
                Assert.Equal("success", (string)sent["status"]);
                Assert.Equal((string)reply["reference_number"], (string)sent["reference_number"]);
            }
        }

        [Fact]
        public void PaymentTheTerminalRefusesComesBackRefused()
        {
            // A negative amount is refused by the terminal; the refusal is still recorded and
            // reaches the backend with status failed.
            var reply = Pay(-5000, 33);
            Assert.False((bool)reply["status"]);
            Assert.Equal("failed", (string)Sent()["status"]);
        }

        [Fact]
        public void PaymentOfAnOfflineOrderAnswersAndSavesItsOfflineCode()
        {
            // With offlineOrderCode present the reply echoes 1077, and the backend gets 1077 as
            // order_id instead of orderCode 71.
            var reply = JObject.Parse(Http.GetStringAsync($"http://127.0.0.1:{Program.RnadSetting.local_server_port}/posbank?amount=5000&offlineOrderCode=1077&orderCode=71&shopId={Program.RnadSetting.shop_id}&pos_terminal_id=33").Result);
            Assert.True((bool)reply["status"], (string)reply["message"]);
            Assert.Equal(1077, (int)reply["offlineOrderCode"]);
            Assert.Equal(1077, (int)Sent()["order_id"]);
        }

        [Fact]
        public void TerminalTestFromTheGridChargesTheRowsTerminalAtTheAddressTypedThere()
        {
            // A second terminal started on port 0, so it gets a port of its own; the typed cell
            // value is the only way the program learns where it is.
            var moved = new PosDevice.Terminal(0, 10000099, 200000099);
            moved.Start();
            var grid = Find<DataGridView>(_main, "dgv_PFSAllPos");
            OnUi(_main, () =>
            {
                var row = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["dfvt_pos_psp"].Value == "AP");
                // The test button must charge at this typed port, not at the one saved for the
                // terminal.
                row.Cells["dfvt_pos_port"].Value = moved.Port.ToString();
                // OnCellContentClick is protected, so reflection raises the click on the row's
                // test column.
                typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.Columns["dfvt_pos_test"].Index, row.Index) });
                return 0;
            });
            // One transaction row once the test charge ends. Its record must show success,
            // terminal 33, 10000 Rial and the moved device's terminal number.
            WaitUntil(() => OnUi(_main, () => Find<DataGridView>(_main, "dgv_PFSAllTransaction").Rows.Count == 1));
            var record = FilesHelper.LoadPosTransactions().Single();
            Assert.True(record.status, record.message);
            Assert.Equal(33, record.posTerminalId);
            Assert.Equal(10000, record.amountInRial);
            Assert.Equal("10000099", record.terminalID);
            // A passing test marks the row active and writes the typed port into the encrypted
            // settings file for terminal 33.
            Assert.True(OnUi(_main, () => (bool)grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["dfvt_pos_psp"].Value == "AP").Cells["dfvt_pos_active"].Value));
            Assert.Equal(moved.Port, Helper.DeserializeFromJson<InternalSetting>(FilesHelper.ReadEncryptedFile(Program.SettingFilePath)).pos_terminals.Single(t => t.id == 33).port);
            // A sale after the test goes through the driver the test set up.
            Assert.True((bool)Pay(5000, 33)["status"]);
            // Stopped here because Dispose stops only _device.
            moved.Stop();
        }

        /// <summary>
        /// A sale for orderCode 71 of this shop on the given terminal, sent over the local server;
        /// the JSON reply is parsed as it comes.
        /// </summary>
        private JObject Pay(int amount, int terminalId) => JObject.Parse(Http.GetStringAsync(
            $"http://127.0.0.1:{Program.RnadSetting.local_server_port}/posbank?amount={amount}&orderCode=71&shopId={Program.RnadSetting.shop_id}&pos_terminal_id={terminalId}").Result);

        /// <summary>
        /// The one transaction the backend received, once Main's grid shows it sent (the test reads
        /// the program's file only then: a read beside its write would fail that write).
        /// </summary>
        private JToken Sent(int count = 1)
        {
            // Counts rows whose sentToServer cell equals true; the static Equals gives false for
            // an empty cell where a cast would throw.
            WaitUntil(() => OnUi(_main, () => Find<DataGridView>(_main, "dgv_PFSAllTransaction").Rows.Cast<DataGridViewRow>()
                .Count(r => Equals(r.Cells["dgv_col_sentToServer"].Value, true)) == count));
            Assert.Equal(count, FilesHelper.LoadPosTransactions().Count(t => t.sentToServer));
            // The backend's test route lists every transaction it received; matching count also
            // shows nothing was sent twice.
            var sent = JArray.Parse(Http.GetStringAsync(_backend.Url + "api/test/pos_transactions").Result);
            Assert.Equal(count, sent.Count);
            return sent.Last;
        }

        public void Dispose()
        {
            // Logout brings Login back, and closing it ends RunForms; the server, device and
            // backend are stopped only after that.
            OnUi(_main, () => typeof(Main).GetMethod("logout", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(_main, null));
            var login = WaitForForm<Login>(null);
            OnUi(login, () => { login.Close(); return 0; });
            _forms.Wait(20000);
            Program.localServer?.StopServer();
            _device.Stop();
            _backend.Dispose();
            Program.userInfo = null;
            // The folder goes last, once nothing writes to it any more.
            try { Directory.Delete(_dataPath, true); } catch { }
        }
    }
}
