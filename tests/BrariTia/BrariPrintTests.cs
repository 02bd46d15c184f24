/*
 * Checks printing of orders, cancellations and status lists that the backend sends over socket.io,
 * by extracting the text of new PDF files in the PDF folder. BrariMain signs in, opens Main and
 * waits for the link. The BrariPrintTests constructor then maps printer rows in Main's grid to
 * panel printers. Each test posts to a backend test route that emits an event, and WaitForPdfs
 * polls the PDFs created since the test began. Those PDFs are filtered by order numbers offset by
 * Run, so files from earlier runs never match. BrariLinkTests uses the same setup to follow the
 * connection status as the backend stops and returns.
 */
using BrariTia;
using BrariTia.Model;
using BrariTia.myClass;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;
using static Enterprise.Tests.BrariTia.BrariStartTests;
using GlobalString = brarifen.GlobalString;

namespace Enterprise.Tests.BrariTia
{
    /// <summary>
    /// Main signed in and linked over socket.io to the backend stand-in, printing to the CUPS
    /// queues of .ci/printer: PDF is the customer printer, Kitchen and Bar the panel's provider
    /// printers 21 and 22, mapped in the printer grid. Each ticket is read back from its PDF.
    /// </summary>
    public class BrariPrintTests : IClassFixture<BrariBackendFixture>, IDisposable
    {
        /// <summary>
        /// The folder the PDF queue writes into; the HOME variable must be set.
        /// </summary>
        internal static readonly string PdfDir = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
        private readonly BrariBackendFixture _backend;
        private readonly BrariMain _app;
        /// <summary>
        /// Files present before this test; NewPdfTexts leaves them out, so only this test's
        /// printouts are read.
        /// </summary>
        private readonly ICollection<string> _before = Directory.GetFiles(PdfDir, "*.pdf");
        /// <summary>
        /// A multiple of 1000 from 100000 to 998000; adding 1 to 6 gives each test its own order
        /// number, e.g. 412000 + 1 = 412001.
        /// </summary>
        private static readonly int Run = new Random().Next(100, 999) * 1000; // order numbers of this run

        public BrariPrintTests(BrariBackendFixture backend)
        {
            // IClassFixture shares one backend process among the class's tests, while each test
            // gets its own BrariMain and data folder.
            _backend = backend;
            _app = new BrariMain(backend);
            OnUi(_app.Main, () =>
            {
                var grid = Find<DataGridView>(_app.Main, "dataGridViewPrinter");
                // Each queue paired with the panel printer id it is bound to.
                foreach (var (printer, id) in new[] { ("PDF", -1), ("Kitchen", 21), ("Bar", 22) })
                {
                    var row = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == printer);
                    row.Cells[3].Value = true; // salon orders
                    // The panel printer is chosen as a user does: in the row's combo, among the cell's own items.
                    grid.CurrentCell = row.Cells[1];
                    grid.BeginEdit(false);
                    ((ComboBox)grid.EditingControl).SelectedItem = ((DataGridViewComboBoxCell)row.Cells[1]).Items.Cast<PrintersInfo>().First(p => p.printer_id == id);
                    grid.EndEdit();
                }
                return 0;
            });
        }

        [Fact]
        public void OrderFromPanelPrintsReceiptAndProviderTickets()
        {
            // Two pizzas at 120,000 go to printer 21 and three lemonades at 30,000 to printer 22,
            // 330,000 in all; this gives three PDFs: the receipt, the kitchen ticket and the bar
            // ticket.
            Post("emit/print_order", Order(Run + 1));
            var texts = WaitForPdfs(3, t => t.Contains((Run + 1).ToString()));
            // Only the receipt shows the total 330,000; it also lists 240,000 = 2 × 120,000 and
            // 90,000 = 3 × 30,000.
            var receipt = texts.Single(t => t.Contains("330,000"));
            foreach (var shown in new[] { "Pizza", "Lemonade", "240,000", "90,000" }) Assert.Contains(shown, receipt);
            Assert.Contains(texts, t => t.Contains("Kitchen") && t.Contains("Pizza"));
            Assert.Contains(texts, t => t.Contains("Bar") && t.Contains("Lemonade"));
        }

        [Fact]
        public void ReceiptInTomanShowsEveryAmountInToman()
        {
            // With toman on, every amount is a tenth: 330,000 prints as 33,000, 240,000 as 24,000
            // and 90,000 as 9,000.
            Program.RnadSetting.replace_rial_with_toman = true;
            Post("emit/print_order", Order(Run + 5));
            var receipt = WaitForPdfs(1, t => t.Contains((Run + 5).ToString()) && t.Contains("33,000")).Single();
            foreach (var shown in new[] { "24,000", "9,000" }) Assert.Contains(shown, receipt);
        }

        [Fact]
        public void CancelFromPanelPrintsItsTicket()
        {
            // Its one product goes to printer 21, so two PDFs are expected: the customer printer's
            // and the kitchen's.
            Post("emit/cancel_order_secretary", $@"{{""send_for_printer"":""ALL"",""cancel_order"":{{""order_id"":{Run + 2},""order_code"":{Run + 2},
                ""created_at"":""{Now}"",""canceled_at"":""{Now}"",""type_address"":""SITTING_HERE"",""payment_type_id"":1,
                ""order_products"":[{{""product_id"":1,""price"":120000,""count"":2,""trans"":{{""title"":""Pizza""}},""printers"":[{{""id"":21}}]}}]}}}}");
            // The customer printer lists every product; the kitchen its own; the bar has none.
            var texts = WaitForPdfs(2, t => t.Contains((Run + 2).ToString()));
            // Each of the two tickets carries the canceled label and the product.
            Assert.All(texts, t => Assert.Contains(GlobalString.cr_canceled, t));
            Assert.All(texts, t => Assert.Contains("Pizza", t));
        }

        [Fact]
        public void EditedOrderWhoseCancelledOrderHasAProductTwicePrintsEachRemovedLine()
        {
            // The secretary's edited order: its cancelled order had the pizza twice (two options), the new one has soup only.
            Post("emit/print_from_secretary", $@"{{""id"":{Run + 6},""code"":{Run + 6},""send_for_printer"":""ALL"",""type_address"":""SITTING_HERE"",""created_at"":""{Now}"",
                ""sum_all_price"":50000,""questions"":[],""order_products"":[{{""product_id"":2,""name"":""Soup"",""count"":1,""price"":50000,""printers"":[{{""id"":21}}]}}],
                ""cancel_order"":{{""order_id"":{Run + 6},""order_code"":{Run + 6},""order_products"":[
                {{""product_id"":1,""price"":120000,""count"":1,""trans"":{{""title"":""Pizza""}},""printers"":[{{""id"":21}}]}},
                {{""product_id"":1,""price"":130000,""count"":2,""trans"":{{""title"":""Pizza""}},""printers"":[{{""id"":21}}]}}]}}}}");
            // Of the two PDFs with the order number, the kitchen one must list the new soup and
            // both removed pizza lines.
            var kitchen = WaitForPdfs(2, t => t.Contains((Run + 6).ToString())).Single(t => t.Contains("Kitchen"));
            Assert.Contains("Soup", kitchen);
            // Exactly two matches means the two cancelled pizza lines, which have different prices
            // and counts, are printed separately.
            Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(kitchen, "Pizza").Count);
        }

        [Fact]
        public void OrderAlreadyPrintedIsNotPrintedAgainByTheAutoPrintCheck()
        {
            Post("emit/print_order", Order(Run + 3));
            // Waits for all three PDFs and then for the backend to mark the order printed, so the
            // check below has a printed order to skip.
            WaitForPdfs(3, t => t.Contains((Run + 3).ToString()));
            WaitUntil(() => Newtonsoft.Json.Linq.JArray.Parse(Get("orders")).Any(o => (int)o["order"]["id"] == Run + 3 && (bool)o["printed"]));

            // A new order waits at the panel; the check prints it, and only it.
            Post("orders", $@"{{""id"":{Run + 4},""code"":{Run + 4},""send_for_printer"":""ALL"",""type_address"":""SITTING_HERE"",""created_at"":""{Now}"",
                ""sum_all_price"":50000,""questions"":[],""order_products"":[{{""name"":""Soup"",""count"":1,""price"":50000,""printers"":[{{""id"":21}}]}}]}}");
            // Both switches on, so the alert timer tick fetches the backend's orders and prints
            // the ones not yet printed.
            Program.RnadSetting.cb_check_orders = true;
            Program.RnadSetting.active_auto_print = true;
            // The tick handler is invoked directly by reflection instead of waiting for the
            // timer's interval.
            typeof(Main).GetMethod("timerCheckAlert_Tick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(_app.Main, new object[] { null });
            WaitForPdfs(2, t => t.Contains((Run + 4).ToString()) && t.Contains("Soup"));
            // Still three PDFs for Run+3, so the tick printed nothing more for it.
            Assert.Equal(3, NewPdfTexts().Count(t => t.Contains((Run + 3).ToString())));
        }

        [Fact]
        public void AlertOptionsOpenOnceTheFirstInitGivesTheCheckInterval()
        {
            // A fresh data folder has no interval; the init brings it, and with order checks on
            // the alert options can be set.
            Assert.True(Program.RnadSetting.time_check_alert > 0 && Program.RnadSetting.cb_check_orders);
            // Both alert options are enabled only after the init has given a check interval with
            // order checks on.
            Assert.True(OnUi(_app.Main, () => Find<CheckBox>(_app.Main, "cb_active_auto_print").Enabled && Find<CheckBox>(_app.Main, "cb_print_notification_in_printer").Enabled));
        }

        [Fact]
        public void NameValueListFromPanelPrintsAStatusTicketOnTheSecretaryPrinter()
        {
            Post("emit/name_value_print", $@"{{""status"":true,""title"":""Sales {Run}"",""textTabelName"":""Product"",""textTabelValue"":""Sold"",
                ""nameValues"":[{{""Name"":""Pizza"",""Value"":""12""}},{{""Name"":""Soup"",""Value"":""5""}}]}}");
            // The title carries Run, so only this test's status ticket matches.
            string status = WaitForPdfs(1, t => t.Contains("Sales " + Run)).Single();
            foreach (var shown in new[] { "Product", "Sold", "Pizza", "12", "Soup", "5" }) Assert.Contains(shown, status);
        }

        [Fact]
        public void TestButtonOfTheGridPrintsASampleTicketOnThatPrinter()
        {
            OnUi(_app.Main, () =>
            {
                var grid = Find<DataGridView>(_app.Main, "dataGridViewPrinter");
                int row = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == "Kitchen").Index;
                // Column 6 is the row's test button; the sample ticket is found by the text 123456
                // and must name the Kitchen printer.
                return typeof(Main).GetMethod("dataGridViewPrinter_CellContentClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(_app.Main, new object[] { grid, new DataGridViewCellEventArgs(6, row) });
            });
            Assert.Contains("Kitchen", WaitForPdfs(1, t => t.Contains("123456")).Single());
        }

        /// <summary>
        /// UTC, in the date format the order JSON uses.
        /// </summary>
        private static string Now => DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss");

        /// <summary>
        /// Two products bound to printers 21 and 22 and a total of 330,000, the amounts several
        /// tests read back.
        /// </summary>
        private static string Order(int id) => $@"{{""id"":{id},""order_code"":{id},""send_for_printer"":""ALL"",""type_address"":""SITTING_HERE"",
            ""created_at"":""{Now}"",""user_family"":""Rahimi"",""mobile"":""09121112233"",""payment_type"":""Cash"",""sum_all_price"":330000,
            ""order_products"":[{{""name"":""Pizza"",""count"":2,""price"":120000,""printers"":[21]}},{{""name"":""Lemonade"",""count"":3,""price"":30000,""printers"":[22]}}]}}";

        private string Post(string path, string json)
        {
            // A new client for each call; the path is relative to the backend's api/test/ routes.
            using (var http = new HttpClient())
                return http.PostAsync(_backend.Url + "api/test/" + path, new StringContent(json, Encoding.UTF8, "application/json")).Result.Content.ReadAsStringAsync().Result;
        }

        private string Get(string path)
        {
            using (var http = new HttpClient()) return http.GetStringAsync(_backend.Url + "api/test/" + path).Result;
        }

        /// <summary>The texts of the PDFs printed since the test began that match, once there are count of them.</summary>
        private List<string> WaitForPdfs(int count, Func<string, bool> match)
        {
            List<string> texts = null;
            // Each try reads every new PDF again; a file still being written reads as empty and so
            // fails match until a later try.
            WaitUntil(() => (texts = NewPdfTexts().Where(match).ToList()).Count >= count, 60);
            return texts;
        }

        /// <summary>
        /// A set difference on file paths against _before, taken fresh on each call.
        /// </summary>
        private IEnumerable<string> NewPdfTexts() => Directory.GetFiles(PdfDir, "*.pdf").Except(_before).Select(PdfText).ToList();

        /// <summary>A PDF's text (pdftotext), empty while the file can't be read.</summary>
        internal static string PdfText(string file)
        {
            // "-" sends the text to standard output; a non-zero exit code, as for a file not yet
            // complete, gives "".
            var p = Process.Start(new ProcessStartInfo("pdftotext", $"\"{file}\" -") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            string text = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return p.ExitCode == 0 ? text : "";
        }

        public void Dispose() => _app.Dispose();
    }

    /// <summary>The link to the panel: lost when the stand-in stops, back when it returns.</summary>
    public class BrariLinkTests : IClassFixture<BrariBackendFixture>, IDisposable
    {
        private readonly BrariBackendFixture _backend;
        private readonly BrariMain _app;

        public BrariLinkTests(BrariBackendFixture backend)
        {
            _backend = backend;
            // A new Main for each test, signed in to the class's shared backend.
            _app = new BrariMain(backend);
        }

        [Fact]
        public void StoppedBackendShowsReconnectingAndTheLinkComesBack()
        {
            // Stop kills the backend process; Start runs it again on the same port, so Main
            // reconnects to the same URL.
            _backend.Stop();
            // Both the status text and the window colour must change.
            WaitUntil(() => _app.Shows(GlobalString.reconnecting, "ColorReconnecting"), 60);
            _backend.Start();
            // The next attempt comes after a back-off of up to 30 s.
            WaitUntil(() => _app.Shows(GlobalString.connected, "ColorOnline"), 60);
        }

        public void Dispose() => _app.Dispose();
    }

    /// <summary>BrariTia signed in to the stand-in, Main open (Program.RunForms) and its link initialised.</summary>
    internal sealed class BrariMain : IDisposable
    {
        private readonly string _dataPath = Path.Combine(Path.GetTempPath(), "brari-test-" + Guid.NewGuid().ToString("N"));
        private readonly Task _forms;
        public readonly Main Main;

        public BrariMain(BrariBackendFixture backend)
        {
            Program.pathFile = _dataPath;
            Program.isExit = false;
            // Reloads settings for this new folder; changeFrom is not reset here, unlike the other
            // setups.
            Program.LoadSettings(backend.Url);
            Program.RnadSetting.local_server_port = BrariBackendFixture.FreePort().ToString();
            Program.RnadSetting.isFirstTimeAutoInstallerExecuted = true; // no secretary-panel download
            Program.localServer = new LocalServer();
            // Signs in through Login's private static LoginAsync without showing Login; a null
            // result is success, and RunForms then opens Main.
            var login = (Task<string>)typeof(Login).GetMethod("LoginAsync", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { "09120000001", "brari-1234" });
            Assert.Null(login.Result);
            _forms = UiThread.Post(Program.RunForms);
            Main = WaitForForm<Main>(null);
            // If the link never comes up, the status text and socket state are captured before
            // Dispose, so the failure message says what Main showed.
            try { WaitUntil(() => Shows(GlobalString.connected, "ColorOnline"), 60); }
            catch (Exception e)
            {
                string shown = OnUi(Main, () => Find<Label>(Main, "labelStatusConnection").Text + ", " + Main.SocketManager?.CurrentState);
                Dispose();
                throw new Exception("Main shows: " + shown, e);
            }
        }

        /// <summary>The connection state Main shows: its status text and the window's colour.</summary>
        public bool Shows(string status, string colour) => OnUi(Main, () =>
            Find<Label>(Main, "labelStatusConnection").Text == status
            && Main.BackColor == (Color)typeof(Main).GetField(colour, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null));

        public void Dispose()
        {
            // Logout brings Login back, and closing it ends RunForms; the server is stopped and
            // the folder deleted only after that.
            OnUi(Main, () => typeof(Main).GetMethod("logout", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Main, null));
            var login = WaitForForm<Login>(null);
            OnUi(login, () => { login.Close(); return 0; });
            _forms.Wait(20000);
            Program.localServer?.StopServer();
            Program.userInfo = null;
            try { Directory.Delete(_dataPath, true); } catch { }
        }
    }
}
