using BrariTia;
using BrariTia.Model;
using BrariTia.myClass;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;
using static Enterprise.Tests.BrariTia.BrariStartTests;

namespace Enterprise.Tests.BrariTia
{
    /// <summary>
    /// Caller ID in Main (offline, its local server running): calls fed to the device stand-ins
    /// (stubs/CallerIdDevice) through their own entry points are shown, logged and forwarded to the
    /// machines of caller_id_ips. Every address here is this machine's (127.0.0.1): its own local
    /// server stands for the other machine of the shop.
    /// </summary>
    public class BrariCallerIdTests : IDisposable
    {
        [DllImport("dll/CallerId/CallerID.so")]
        private static extern void CallerID_Feed(short answer, short device, short line, short value, string number);
        [DllImport("dll/CallerId/POS_CIDR.dll")]
        private static extern int CIDR_Feed(int line, string msg);

        private readonly BrariOfflineMain _app = new BrariOfflineMain();
        private Main _main => _app.Main;

        [Fact]
        public void UsbDeviceCallIsShownLoggedAndForwardedWhileASecondCallRings()
        {
            DeviceConnected();
            Program.RnadSetting.caller_id_ips.Add("127.0.0.1");
            CallerID_Feed(6, 1, 1, 1, null);
            CallerID_Feed(2, 1, 1, 0, "09121234567");
            CallerID_Feed(2, 1, 2, 0, "09127654321"); // a second call on line 2 while line 1 rings
            CallerID_Feed(6, 1, 2, 2, null);
            // One row from the device, one from the event posted to /callerid-event.
            WaitUntil(() => Rows("09121234567") == 2 && Rows("09127654321") == 2);
            WaitUntil(() => DeviceLines().Any(l => l.LineIndex == 2 && l.Status == DeviceLineStatus.Ringing && l.PhoneNumber == "09127654321"));

            CallerID_Feed(1, 1, 1, 0, null); // answered, then hung up
            CallerID_Feed(3, 1, 1, 0, null);
            WaitUntil(() => CallerIdLogManager.Instance.GetRecentLogs().Any(l => l.phone_number == "09121234567" && l.log_type == CallLogType.Successful));
            Assert.Contains(CallerIdLogManager.Instance.GetRecentLogs(), l => l.phone_number == "09127654321" && l.log_type == CallLogType.Incoming);
        }

        [Fact]
        public void PosDeviceCallIsShownLoggedAndRecorded()
        {
            Assert.True(Program.RnadSetting.isConnectedToPOSCallerId);
            CIDR_Feed(1, "C09351112233,Sara");
            CIDR_Feed(1, "R1");
            CIDR_Feed(1, "F");
            CIDR_Feed(1, "N");
            // The call's row turns successful, with play and download of its recording.
            CallerIdLogEntry shown = null;
            WaitUntil(() => OnUi(_main, () => Find<DataGridView>(_main, "dgv_callerId2Info").Rows.Cast<DataGridViewRow>()
                .Where(r => (string)r.Cells[3].Value == "09351112233" && (string)r.Cells[Main.COL_PLAY].Value == "▶")
                .Select(r => shown = r.Tag as CallerIdLogEntry).Any(l => l?.log_type == CallLogType.Successful)));
            Assert.Contains(CallerIdLogManager.Instance.GetRecentLogs(), l => l.event_type == CallerIdEventType.HookOn && l.recording_path == shown.recording_path);
            Assert.Equal(CallerIdSource.POSCallerID, shown.source);
            Assert.StartsWith(Path.Combine(Program.pathFile, "callRecorder"), shown.recording_path);
            Assert.Contains("line 1 start", File.ReadAllText(shown.recording_path));
        }

        [Fact]
        public void IpListTakesAnAddressWhileTheDeviceIsConnectedAndDoubleClickDropsIt()
        {
            DeviceConnected();
            var list = OnUi(_main, () =>
            {
                Find<TextBox>(_main, "tb_addIpToCallerId").Text = "127.0.0.7";
                Call("btn_addToListBoxCallerIdIp_Click", null, EventArgs.Empty);
                return Find<ListBox>(_main, "listBoxCallerIdIp");
            });
            Assert.Contains("127.0.0.7", Program.RnadSetting.caller_id_ips);
            Assert.True(OnUi(_main, () => list.Items.Contains("127.0.0.7") && Find<TextBox>(_main, "tb_addIpToCallerId").Text == ""));

            OnUi(_main, () => { list.SelectedItem = "127.0.0.7"; return Call("listBoxCallerIdIp_DoubleClick", list, EventArgs.Empty); });
            Assert.DoesNotContain("127.0.0.7", Program.RnadSetting.caller_id_ips);
            Assert.False(OnUi(_main, () => list.Items.Contains("127.0.0.7")));
        }

        [Fact]
        public void MachineTheLanScanFindsIsAskedOverCheckOtherAppAndGetsTheCallerIdEvents()
        {
            // The sweep's ping, on loopback only; the machine it found is this one's local server.
            Assert.True(LanScanner.IsHostAliveAsync("127.0.0.1", 2000).Result);
            DeviceConnected();
            OnUi(_main, () => { Find<ListBox>(_main, "listBox_allLanIps").Items.Add("127.0.0.1"); return 0; });
            ((Task)Call("CheckAndAddValidCallerIdIPs")).Wait(30000);
            Assert.Equal(Environment.MachineName, OnUi(_main, () => Find<DataGridView>(_main, "dgv_otherSystemInfo").Rows[0].Cells[0].Value));
            Assert.Contains("127.0.0.1", Program.RnadSetting.caller_id_ips);
        }

        /// <summary>The USB device plugged in (again): the driver reports it on the next poll.</summary>
        private static void DeviceConnected()
        {
            CallerID_Feed(9, 1, 1, 0, null);
            WaitUntil(() => Program.RnadSetting.isConnectedToCallerID);
        }

        private object Call(string method, params object[] args) =>
            typeof(Main).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(_main, args);

        private System.Collections.Generic.List<CallerIdDeviceStatus> DeviceLines() =>
            OnUi(_main, () => Find<ListBox>(_main, "listBox_callerIDDevice").Items.OfType<CallerIdDeviceStatus>().ToList());

        private int Rows(string number) => OnUi(_main, () =>
            Find<DataGridView>(_main, "dgv_callerId2Info").Rows.Cast<DataGridViewRow>().Count(r => (string)r.Cells[3].Value == number));

        public void Dispose() => _app.Dispose();
    }

    /// <summary>
    /// Main opened offline (no link to the panel) for a signed-in user, its local server on a
    /// free port (the panel's downloads from backendUrl); before runs after the settings are loaded,
    /// before Main opens.
    /// </summary>
    internal sealed class BrariOfflineMain : IDisposable
    {
        private readonly string _dataPath = Path.Combine(Path.GetTempPath(), "brari-test-" + Guid.NewGuid().ToString("N"));
        private readonly Task _forms;
        public readonly Main Main;

        public BrariOfflineMain(Action before = null, string backendUrl = null)
        {
            Program.pathFile = _dataPath;
            Program.isExit = false;
            Program.changeFrom = false;
            Program.LoadSettings(backendUrl ?? "http://127.0.0.1:" + BrariBackendFixture.FreePort() + "/");
            Program.RnadSetting.local_server_port = BrariBackendFixture.FreePort().ToString();
            Program.RnadSetting.isFirstTimeAutoInstallerExecuted = true;
            Program.RnadSetting.token = "token";
            Program.RnadSetting.is_offline = true;
            Program.userInfo = Program.getLoginUserInfo();
            Main.firstIPFinded = "127.0.0.1";
            before?.Invoke();
            Program.localServer = new LocalServer();
            _forms = UiThread.Post(Program.RunForms);
            Main = WaitForForm<Main>(null);
        }

        public void Dispose()
        {
            OnUi(Main, () => typeof(Main).GetMethod("logout", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Main, null));
            var login = WaitForForm<Login>(null);
            OnUi(login, () => { login.Close(); return 0; });
            _forms.Wait(20000);
            Program.localServer?.StopServer();
            Program.localServer?.technoCallerID?.Dispose();
            Program.localServer?.posCallerID?.Dispose();
            Program.userInfo = null;
            Program.saveToCache = true;
            try { Directory.Delete(_dataPath, true); } catch { }
        }
    }
}
