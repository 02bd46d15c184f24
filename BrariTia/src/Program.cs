using BrariTia.Model;
using BrariTia.myClass;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Velopack;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Enterprise.Tests")]

namespace BrariTia
{
    /// <summary>
    /// Start of the program: settings and paths, then the login form and Main in turn until the
    /// user exits. A form that closes for a change of form sets changeFrom; a full exit sets isExit.
    /// </summary>
    internal static class Program
    {
        /// <summary>The program's settings; both names are the same object.</summary>
        public static InternalSetting RnadSetting;
        public static InternalSetting TelnetecSetting { get => RnadSetting; set => RnadSetting = value; }

        public static string pathFile = ConfigurationManager.AppSettings["data_path"] is string p && p.Length > 0
            ? p : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "BrariTia");
        public static string cachePath = "cache";
        public static string imagePath = "images";
        public static string jsonOfflineOrdersPath = "offline_orders.json";
        public static string jsonOfflineOrdersRegisteredPath = "offline_orders_registered.json";
        public static string imagePrinterBase64 = "logo_base64.txt";
        public static string settingFileName = "setting.dat";
        public static string savedNuxtServer;
        public static string soundPersianPath = "persian";
        public static string soundTurkiPath = "turki";
        public static string soundNotifPath = "notif";
        public static int versionDownloadfile = 1;
        public static string releaseInfo;
        public static string loginDomain;
        public static string AppID = "BrariTia";

        public static List<DNSProvider> allDns;
        public static int indexOfDnsList;
        public static TimeZoneInfo appTimeZoneInfo;
        public static ConcurrentDictionary<long, bool> orderIdSendForPrtinter = new ConcurrentDictionary<long, bool>();
        public static LocalServer localServer;
        public static LoginUserInfo userInfo;
        public static string cacheImageBase64;
        /// <summary>The printer last made the default one (test print and printing without a mapping).</summary>
        public static string defaultPrinterName;

        public static bool changeFrom;
        public static bool isExit;
        public static bool needUpdate;
        public static bool saveToCache = true;
        public static int numberOfStartApplication;

        public static bool IsDebugLogEnabled => ConfigurationManager.AppSettings["debug_log"] == "true";
        public static bool IsFakePosOkEnabled => ConfigurationManager.AppSettings["fake_pos_ok"] == "true";
        public static bool EnableBackendEncryption => ConfigurationManager.AppSettings["backend_encryption"] == "true";

        [STAThread]
        private static void Main()
        {
            VelopackApp.Build().Run();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            LoadSettings(ConfigurationManager.AppSettings["backend_url"]);
            Helper.goToVersion_2_0_0_27();
            Helper.goToVersion_2_0_0_70();
            Helper.createDesktopShortcutIfNotExists();
            localServer = new LocalServer();
            RunForms();
            HardExit();
        }

        /// <summary>
        /// The login form while nobody is signed in, else Main, again after each change of form
        /// (login done, logout); any other close ends the loop.
        /// </summary>
        internal static void RunForms()
        {
            while (!isExit)
            {
                changeFrom = false;
                Application.Run(userInfo == null ? (Form)new Login() : new Main());
                if (!changeFrom) break;
            }
        }

        /// <summary>
        /// Loads the settings file (a fresh setting, with its declared defaults, when there is none)
        /// and sets the paths and lists the forms read. backendUrl is the shop's panel server, e.g.
        /// "http://127.0.0.1:3100/".
        /// </summary>
        internal static void LoadSettings(string backendUrl)
        {
            Directory.CreateDirectory(Path.Combine(pathFile, cachePath));
            Directory.CreateDirectory(Path.Combine(pathFile, imagePath));
            FilesHelper.BackupCacheOncePerDay();
            savedNuxtServer = Path.Combine(pathFile, "dist");
            RnadSetting = Helper.DeserializeFromJson<InternalSetting>(FilesHelper.ReadEncryptedFile(SettingFilePath)) ?? Helper.DeserializeFromJson<InternalSetting>("{}");
            if (!string.IsNullOrEmpty(backendUrl)) RnadSetting.base_url = backendUrl.EndsWith("/") ? backendUrl : backendUrl + "/";
            if (string.IsNullOrEmpty(RnadSetting.local_server_port)) RnadSetting.local_server_port = "60124";
            if (string.IsNullOrEmpty(RnadSetting.lang)) RnadSetting.lang = "fa";
            // The lists have no initializer; the forms read them from the first start on.
            RnadSetting.caller_id_ips ??= new List<string>();
            RnadSetting.localPrinterInfos ??= new List<LocalPrinterInfo>();
            RnadSetting.serverPrinterInfos ??= new List<PrintersInfo>();
            RnadSetting.pos_terminals ??= new List<PosTerminal>();
            // Nothing is served yet: the flag saved at the last exit would keep Main from starting the offline panel.
            RnadSetting.is_run_owin_server = false;
            releaseInfo = RnadSetting.base_url;
            loginDomain = new Uri(RnadSetting.base_url).Authority;
            numberOfStartApplication++;

            appTimeZoneInfo = TimeZoneInfo.GetSystemTimeZones().FirstOrDefault(z => z.DisplayName == RnadSetting.time_zone) ?? TimeZoneInfo.Local;
            allDns = new List<DNSProvider>
            {
                new DNSProvider(brarifen.GlobalString.dns_shecan, new List<string> { "178.22.122.100", "185.51.200.2" }),
                new DNSProvider(brarifen.GlobalString.dns_electro, new List<string> { "78.157.42.100", "78.157.42.101" }),
                new DNSProvider(brarifen.GlobalString.dns_google, new List<string> { "8.8.8.8", "8.8.4.4" }),
                new DNSProvider(brarifen.GlobalString.dns_cloudflare, new List<string> { "1.1.1.1", "1.0.0.1" }),
                new DNSProvider(brarifen.GlobalString.dns_opendns, new List<string> { "208.67.222.222", "208.67.220.220" }),
                new DNSProvider(brarifen.GlobalString.dns_level3, new List<string> { "4.2.2.4", "4.2.2.2" }),
            };
            userInfo = string.IsNullOrEmpty(RnadSetting.token) ? null : getLoginUserInfo();
        }

        internal static string SettingFilePath => Path.Combine(pathFile, cachePath, settingFileName);

        /// <summary>The signed-in user as the saved settings describe it.</summary>
        internal static LoginUserInfo getLoginUserInfo() => new LoginUserInfo
        {
            id = RnadSetting.user_id,
            phone_number = RnadSetting.phone_number,
            name = RnadSetting.name,
            family = RnadSetting.family,
            shop_name = RnadSetting.shop_name,
            shop_id = RnadSetting.shop_id,
            branch_id = RnadSetting.branch_id,
        };

        /// <summary>The food-maker columns saved from the last printer init.</summary>
        internal static List<FoodMakerInfo> FoodClms() =>
            Helper.DeserializeFromJson<List<FoodMakerInfo>>(FilesHelper.ReadEncryptedFile(FilesHelper.FoodMakerClmsPath)) ?? new List<FoodMakerInfo>();

        internal static Task EnsureLocalServerReady()
        {
            if (localServer == null) localServer = new LocalServer();
            return Task.CompletedTask;
        }

        internal static void SetDefaultPrinter(string printerName)
        {
            defaultPrinterName = printerName;
        }

        /// <summary>Ends the process after ms milliseconds, should the normal shutdown stall.</summary>
        internal static void StartShutdownWatchdog(int ms)
        {
            new Thread(() => { Thread.Sleep(ms); Environment.Exit(0); }) { IsBackground = true }.Start();
        }

        /// <summary>Saves the settings (unless a restart already did) and ends the process.</summary>
        internal static void HardExit()
        {
            if (saveToCache && RnadSetting != null)
            {
                RnadSetting.last_version_close_app = Application.ProductVersion;
                try { Helper.SaveInternalSettingsAsync(RnadSetting).Wait(5000); } catch { }
            }
            Environment.Exit(0);
        }

        /// <summary>Network failures that come and go; they are not sent as exceptions.</summary>
        internal static bool IsTransientNetworkException(Exception ex)
        {
            for (var e = ex; e != null; e = e.InnerException)
            {
                if (e is HttpRequestException || e is WebException || e is SocketException || e is TaskCanceledException || e is TimeoutException)
                    return true;
            }
            return false;
        }
    }
}
