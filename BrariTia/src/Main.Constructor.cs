/*
 * Main's constructor creates the voice, pager and file helpers and registers the form with the
 * local server when one exists. It also fills the print-engine combo from the settings and delays
 * the socket link until Load. On each socket connection, Connected registers the handlers,
 * restarts a one-shot 30 s init timer that calls OnTimeOut unless CancelInitTimeout runs first,
 * and sends the init info. The caller-ID device is reached through native functions in
 * CallerID.dll. The list of caller-ID IPs is kept in the settings, and the list box is updated
 * alongside it on the UI thread.
 */
using BrariTia.Model;
using BrariTia.myClass;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BrariTia
{
    /// <summary>
    /// Main's constructor, fields and the members its other parts call.
    /// </summary>
    public partial class Main
    {
        /// <summary>Wait for a reply (init, offline-order send) before giving up.</summary>
        private const int INIT_TIMEOUT_MS = 30000;
        /// <summary>Delay used around DNS changes; also the time a full exit may take.</summary>
        private const int AUTO_DNS_DELAY_MS = 5000;
        /// <summary>Blinks of the unregistered-orders alert (0.5 s each).</summary>
        private const int MAX_BLINK_COUNT = 20;
        /// <summary>
        /// These public constants are column names other parts can look up by name instead of by
        /// index.
        /// </summary>
        public const string COL_PLAY = "col_callerId_play";
        public const string COL_DOWNLOAD = "col_callerId_download";
        public const string COL_DESCRIPTION = "col_callerId_description";

        /// <summary>
        /// These are background colors for the four link states: online, offline, reconnecting and
        /// disconnected.
        /// </summary>
        private static readonly Color ColorOnline = Color.FromArgb(220, 245, 220);
        private static readonly Color ColorOffline = Color.FromArgb(235, 235, 235);
        private static readonly Color ColorReconnecting = Color.FromArgb(255, 243, 205);
        private static readonly Color ColorDisconnected = Color.FromArgb(248, 215, 218);

        public static DataGridView publicDgv_otherSystemInfo;

        private SocketManager _socketManager;
        public SocketManager SocketManager => _socketManager;
        private GetInitPrinter printerInit;
        private Dictionary<string, CheckUrlNet> urlChecks;
        private DirectoryInfo dircetoryNotif;
        private DownloadFile downloadFilePersian;
        private DownloadFile downloadFileTurki;
        private DownloadFile downloadRelease;
        private PlayVoicePager playVoicePager;
        private ServeStaticFile serveStaticFile;

        /// <summary>
        /// The System.Threading timers call back on thread-pool threads, so their work must marshal
        /// to the UI. The Forms timers below tick on the UI thread.
        /// </summary>
        private System.Threading.Timer timerCheckAlert;
        private System.Threading.Timer _initTimeoutTimer;
        private System.Threading.Timer _sendOfflineOrderTimeoutTimer;
        private Timer animationTimerReconnecting;
        private Timer timerBlinkBtnAutoInstallerOfflineOrder;
        private Timer _timerBlinkUnregisteredOrder;
        private Timer _timerOfflinePanelCheckReady;

        /// <summary>
        /// Each lock guards the matching in-progress flag below, so an operation already running is
        /// not started twice.
        /// </summary>
        private readonly object _autoInstallerLock = new object();
        private readonly object _callerIdLock = new object();
        private readonly object _ipCheckLock = new object();
        private readonly object _portChangeLock = new object();
        private readonly object _sendOfflineOrderLock = new object();

        private bool componentInit;
        private bool isFormClosing;
        private bool initUserSocket;
        private bool isSetPrinterFormSystem;
        private bool isSetAutoDnsRunning;
        private bool cancelAutoDns;
        private bool _isAutoInstallerInProgress;
        private bool _isCallerIdOperationInProgress;
        private bool _isPortChangeInProgress;
        private bool _isSendingOfflineOrders;
        private int _blinkCount;
        private int _currentCheckInternetStep;
        private int _dnsErrorCount;
        private int lastIndexOfDnsListSelected;
        private int setAutoDnsStartIndex;
        private int AnimationTimerReconnectingDotCount;
        private string _lastKnownIP;

        public Main()
        {
            InitializeComponent();
            // The notification sounds live under the downloaded version's folder, at
            // extra/voice/soundNotifPath.
            dircetoryNotif = new DirectoryInfo(Path.Combine(Program.pathFile, Program.versionDownloadfile.ToString(), "extra", "voice", Program.soundNotifPath));
            downloadFilePersian = new DownloadFile(TypeDonwload.PERSIAN_VOICE);
            downloadFileTurki = new DownloadFile(TypeDonwload.TURKI_VOICE);
            playVoicePager = new PlayVoicePager();
            serveStaticFile = new ServeStaticFile();
            // localServer can be null, in which case the form is not registered. Otherwise it
            // serves as both the main form and the handler for offline orders.
            if (Program.localServer != null)
            {
                Program.localServer.mainForm = this;
                Program.localServer.offlineOrderInterface = this;
            }
            cb_print_type.DisplayMember = "value";
            // Each NameValue pairs a stored name with a shown value, for example "FAST_REPORT"
            // stored and "FastReport" shown. DisplayMember "value" shows the second part.
            cb_print_type.Items.AddRange(new object[] { new NameValue("HTML", "HTML"), new NameValue("RDLC", "RDLC"), new NameValue("FAST_REPORT", "FastReport") });
            // The item is matched by name against type_print. If no item matches, for example when
            // type_print is null, FirstOrDefault gives null and nothing is selected.
            cb_print_type.SelectedItem = cb_print_type.Items.Cast<NameValue>().FirstOrDefault(n => n.name == Program.RnadSetting.type_print);
            // This fills the scale boxes from type_print, so they agree with the engine just
            // selected.
            selectDataForPrinterVersion();
            Microsoft.Win32.SystemEvents.DisplaySettingsChanged += OnDisplaySettingsChanged;
            initForm();
            // A restart asked for by the connection management (admin rights for the DNS) opens on the internet tab.
            if (Program.RnadSetting.start_in_page == "MANAGE_INTERNET") { tabControlMain.SelectedTab = tabPageInternet; Program.RnadSetting.start_in_page = null; }
            // The socket connects only on Load, once the form's handle and controls exist for the
            // socket handlers to update. The caller-ID logs are loaded first.
            Load += (s, e) => { LoadCallerIdLogsToListBox(); connectSocket(); };
        }

        /// <summary>
        /// The link to the shop's panel (socket.io at base_url), made once Main opens after login;
        /// each connection sends init_printer and registers the handlers again on its new socket.
        /// </summary>
        private void connectSocket()
        {
            // In offline mode no SocketManager is created, and the form goes straight to the
            // offline state.
            if (Program.RnadSetting.is_offline) { OnOffline(); return; }
            var manager = new SocketManager(Program.RnadSetting.base_url);
            // All handlers are attached before ConnectAsync, so a fast first connection still
            // reaches SocketManager_Connected.
            manager.StateChanged += SocketManager_StateChanged;
            manager.Connected += SocketManager_Connected;
            manager.Disconnected += SocketManager_Disconnected;
            manager.Reconnecting += SocketManager_Reconnecting;
            manager.Error += SocketManager_Error;
            _socketManager = manager;
            ShowProgress();
            // ConnectAsync is started without awaiting it, so Load returns right away while the
            // progress view is shown.
            Helper.SafeExecuteAsync(() => manager.ConnectAsync(), "connectSocket");
        }

        #region Caller-ID device (USB) functions
        /// <summary>
        /// Every import below binds to this one native DLL. The ref parameters and byte buffers are
        /// filled by the DLL with device, line and call values.
        /// </summary>
        private const string CallerIdDll = @"dll\CallerId\CallerID.dll";
        [DllImport(CallerIdDll)] public static extern short GetNewAnswer(byte[] buffer);
        [DllImport(CallerIdDll)] public static extern void GetAnswer(ref short deviceIndex, ref short lineIndex);
        [DllImport(CallerIdDll)] public static extern void GetCallerID(ref short deviceIndex, ref short lineIndex, byte[] callerId);
        [DllImport(CallerIdDll)] public static extern void GetHockOn(ref short deviceIndex, ref short lineIndex, ref short hookValue);
        [DllImport(CallerIdDll)] public static extern void GetHockOff(ref short deviceIndex, ref short lineIndex);
        [DllImport(CallerIdDll)] public static extern void GetDialNumber2(ref short deviceIndex, ref short lineIndex, ref short dialNumber);
        [DllImport(CallerIdDll)] public static extern void GetRing(ref short deviceIndex, ref short lineIndex, ref short ringValue);
        [DllImport(CallerIdDll)] public static extern void GetLineDisconnect(ref short deviceIndex, ref short lineIndex);
        [DllImport(CallerIdDll)] public static extern void GetMissedCall(ref short deviceIndex, ref short lineIndex, ref short missedCallValue);
        [DllImport(CallerIdDll)] public static extern void GetDeviceConnect(ref short deviceIndex, ref short modelType, ref short reserved);
        [DllImport(CallerIdDll)] public static extern void GetDeviceDisConnect(ref short deviceIndex);
        [DllImport(CallerIdDll)] public static extern void GetFirmware_Ver(ref IntPtr version);
        #endregion

        /// <summary>Full exit: the closing form sees isExit and ends the process.</summary>
        private void exitApp()
        {
            // isExit is set before Close so that the closing form, which reads it, ends the
            // process instead of hiding the window.
            Program.isExit = true;
            Close();
        }

        /// <summary>Starts a new instance and ends this one.</summary>
        private void restartApplication()
        {
            // Both flags are set before RestartApplicationSafely, so the closing path treats this
            // as a full exit followed by a new instance.
            Program.changeFrom = true;
            Program.isExit = true;
            RestartApplicationSafely();
        }

        /// <summary>Downloads the shop's logo, shows it and keeps it for the printed tickets.</summary>
        private async Task downloadLogoAsync()
        {
            Image logo = await Helper.downloadImage(pb_logo, Program.RnadSetting.logo, "logo.png");
            // When the download gives null (no logo or a failed fetch), the old image and the
            // cached base64 are left as they are.
            if (logo == null) return;
            // The PictureBox is set through InvokeIfRequired because the continuation may not run
            // on the UI thread.
            this.InvokeIfRequired(() => pb_logo.Image = logo);
            await Helper.saveImageAsBase64Async(logo);
        }

        /// <summary>Shows the scale values stored for the chosen print engine (HTML p1, RDLC p2, other p3).</summary>
        private void selectDataForPrinterVersion()
        {
            var s = Program.RnadSetting;
            // Example: for type_print "FAST_REPORT", html and rdlc are both false and the p3
            // values are shown. Null or any unknown engine name also falls through to p3.
            bool html = s.type_print == "HTML", rdlc = s.type_print == "RDLC";
            tbScaleFontSizeProvider.Text = (html ? s.scale_provider_p1 : rdlc ? s.scale_provider_p2 : s.scale_provider_p3).ToString();
            tbScaleProductSizeProvider.Text = (html ? s.scale_provider_products_p1 : rdlc ? s.scale_provider_products_p2 : s.scale_provider_products_p3).ToString();
            tbScaleFontSizeSecretary.Text = (html ? s.scale_secretary_p1 : rdlc ? s.scale_secretary_p2 : s.scale_secretary_p3).ToString();
            tbScaleProductSizeSecretary.Text = (html ? s.scale_secretary_products_p1 : rdlc ? s.scale_secretary_products_p2 : s.scale_secretary_products_p3).ToString();
        }

        private void socketOnPrinterVersion()
        {
            var socket = GetSafeSocket();
            if (socket == null) return;
            // The handler is registered on the current socket only. Without a socket nothing is
            // registered, and it must be called again after a reconnect gives a new socket.
            socket.On("printer_version", async result => await HandleVersionFromSocketPrinter(result));
        }

        private void CancelInitTimeout()
        {
            // Disposing stops a pending callback, and nulling the field makes a second call do
            // nothing.
            _initTimeoutTimer?.Dispose();
            _initTimeoutTimer = null;
        }

        private void SocketManager_StateChanged(object sender, SocketStateChangedEventArgs e) { }
        private void SocketManager_Connected(object sender, EventArgs e)
        {
            // Handlers are registered before init is sent so the reply is not missed. The old
            // timer is cancelled before a new one is created, so a reconnect never leaves two
            // timeouts running.
            onInitUserInfo();
            socketOnInitial();
            CancelInitTimeout();
            // dueTime INIT_TIMEOUT_MS with period Infinite fires OnTimeOut once, on a thread-pool
            // thread, 30 s after connecting unless it is cancelled first.
            _initTimeoutTimer = new System.Threading.Timer(_ => OnTimeOut(), null, INIT_TIMEOUT_MS, System.Threading.Timeout.Infinite);
            sendInitInfo();
        }
        private void SocketManager_Disconnected(object sender, string reason) => OnDisconnected();
        private void SocketManager_Reconnecting(object sender, int attempt) => onReconnecting();
        private void SocketManager_Error(object sender, SocketErrorEventArgs e) => OnError();

        /// <summary>
        /// These handlers write straight into Program.RnadSetting. They do not save the settings
        /// file.
        /// </summary>
        private void cb_showLogo_CheckedChanged(object sender, EventArgs e) => Program.RnadSetting.show_logo = cb_showLogo.Checked;
        private void cb_showNumberOfUserOrdersInSecretary_CheckedChanged(object sender, EventArgs e) => Program.RnadSetting.showNumberOfUserOrdersSecretary = cb_showNumberOfUserOrdersInSecretary.Checked;
        private void cb_showNumberOfUserOrdersInProvider_CheckedChanged(object sender, EventArgs e) => Program.RnadSetting.showNumberOfUserOrdersProvider = cb_showNumberOfUserOrdersInProvider.Checked;
        private void cb_saveCallerIdLogs_CheckedChanged(object sender, EventArgs e) => Program.RnadSetting.isSaveCallerIdLog = cb_saveCallerIdLogs.Checked;
        /// <summary>Start with Windows: the setting, then the Run entry set to it (ClickOnce installs only).</summary>
        private void cb_autoStartUp_CheckedChanged(object sender, EventArgs e)
        {
            Program.RnadSetting.autoStartApp = cb_autoStartUp.Checked;
            // ManageAutoStartup runs through SafeExecuteAsync, after the setting has been updated,
            // so it sees the new value.
            Helper.SafeExecuteAsync(() => { Helper.ManageAutoStartup(); return Task.CompletedTask; }, "ManageAutoStartup");
        }

        #region Caller-ID IP list
        /// <summary>Adds a machine that receives this machine's caller-ID events; false for a malformed address.</summary>
        private bool AddValidCallerIdIP(string ip, string machineName = null)
        {
            // Both checks must pass. IPAddress.TryParse alone accepts short forms such as "1".
            if (!Helper.checkIPBool(ip) || !System.Net.IPAddress.TryParse(ip, out _)) return false;
            // Duplicate IPs are neither added to the list nor shown twice. The health entry below
            // is still created if it is missing.
            if (!Program.RnadSetting.caller_id_ips.Contains(ip))
            {
                Program.RnadSetting.caller_id_ips.Add(ip);
                this.InvokeIfRequired(() => listBoxCallerIdIp.Items.Add(ip));
            }
            // The health dictionary may be null, for example in settings saved without it, so it
            // is created on first use.
            Program.RnadSetting.caller_id_ip_health ??= new Dictionary<string, IpHealthTracking>();
            if (!Program.RnadSetting.caller_id_ip_health.ContainsKey(ip))
                Program.RnadSetting.caller_id_ip_health[ip] = new IpHealthTracking { Ip = ip, MachineName = machineName, LastAttemptDate = DateTime.Now };
            return true;
        }

        private void RemoveCallerIdIP(string ip)
        {
            // Removing an IP that is not in the list, or when the health dictionary is null, does
            // nothing instead of throwing.
            Program.RnadSetting.caller_id_ips.Remove(ip);
            Program.RnadSetting.caller_id_ip_health?.Remove(ip);
            this.InvokeIfRequired(() => listBoxCallerIdIp.Items.Remove(ip));
        }

        /// <summary>Shows (or refreshes) another machine of the shop found on the network.</summary>
        private void NewOtherSystemInfo(ResponseLocalServercheckOtherApp other)
        {
            this.InvokeIfRequired(() =>
            {
                foreach (DataGridViewRow row in dgv_otherSystemInfo.Rows)
                {
                    // Rows are matched on column 1, the IP, so each machine has one row. The break
                    // is needed because changing Rows during the foreach would throw.
                    if ((string)row.Cells[1].Value == other.myIp) { dgv_otherSystemInfo.Rows.Remove(row); break; }
                }
                // The values follow the grid's column order: machine name, IP, caller ID
                // connected, has printer, offline panel running, last API update. A refreshed
                // machine moves to the end.
                dgv_otherSystemInfo.Rows.Add(other.machineName, other.myIp, other.isConnectCallerID, other.hasPrinter, other.panelOfflineIsRun, other.lastUpdateApi);
            });
        }
        #endregion
    }
}
