/*
 * Static helpers shared across the application: null and line-break normalising, IPv4 pattern
 * checks and host probes, elevated process launching, registry and desktop shortcut writing,
 * printer selection, price and phone-number arithmetic, cross-thread WinForms updates, and
 * conversion of an incoming auto-print order into the printable OrderInfo model. Many helpers read
 * global settings on Program.TelnetecSetting, such as print type, server IPs, language, decimal
 * use, city code and domain. The server-role checks compare those IPs against Main.firstIPFinded,
 * which RefreshFirstIP updates, so their answers depend on that field having been filled. The
 * control helpers set a property directly on the UI thread, or post it with BeginInvoke from other
 * threads, where it takes effect later. convertToOrderInfo also changes the calling thread's
 * culture, which affects formatting done afterwards on that thread.
 */
using IWshRuntimeLibrary;
using Microsoft.Win32;
using BrariTia.Model;
using BrariTia.myClass;
using SocketIOClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Management;
using System.Net;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Security.Principal;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;
using brarifen;
using Timer = System.Timers.Timer;

namespace BrariTia
{
    public partial class Helper
    {
        // ==================== Static variables ====================
        private static System.Timers.Timer? _retryMissingApisTimer;
        private static Button? _retryBtn;
        private static ProgressBar? _retryProgressBar;

        private const int PING_TIMEOUT_MS = 500;

        // ==================== Null Handling Methods ====================
        internal static string fixedNull(string? s) => s ?? "";
        /// <summary>
        /// Null and empty both fall back: fixedNull("", "x") and fixedNull(null, "x") give "x", a
        /// null default gives "", and any non-empty text, even whitespace, is returned unchanged.
        /// The single-argument overload only replaces null, so "" stays "".
        /// </summary>
        internal static string fixedNull(string? s, string defaultValue) =>
            string.IsNullOrEmpty(s) ? (defaultValue ?? "") : s;

        /// <summary>
        /// Fire-and-forget async operation with unified exception handling
        /// </summary>
        internal static async Task SafeExecuteAsync(Func<Task> action, string methodName)
        {
            // Never rethrows, so a discarded task from this method cannot fault; cancellation and
            // disposal end silently, while any other exception is logged under methodName.
            try
            {
                // ConfigureAwait(false) lets the catch blocks and logging run on a pool thread
                // rather than the caller's UI context.
                await action().ConfigureAwait(false);
            }
            catch (OperationCanceledException)
            {
                // Ignore cancellation
            }
            catch (ObjectDisposedException)
            {
                // Ignore disposed object
            }
            catch (Exception ex)
            {
                saveLog($"Error in {methodName}", TypeExceptionless.EXCEPTION, ex);
            }
        }

        //------------------------------------------
        /// <summary>
        /// Async operation with unified exception handling that returns a Task - for use with Task.WhenAll or other parallel operations
        /// </summary>
        internal static async Task SafeExecuteTaskAsync(Func<Task> action, string methodName)
        {
            // Same handling as SafeExecuteAsync: with Task.WhenAll, a failing action is logged and
            // its task still completes normally, so one failure does not fault the combined task.
            try
            {
                await action().ConfigureAwait(false);
            }
            catch (OperationCanceledException)
            {
                // Ignore cancellation
            }
            catch (ObjectDisposedException)
            {
                // Ignore disposed object
            }
            catch (Exception ex)
            {
                saveLog($"Error in {methodName}", TypeExceptionless.EXCEPTION, ex);
            }
        }

        /// <summary>
        /// Only "\n" is replaced, so "a\r\nb" becomes "a\r&lt;br&gt;b"; null comes back as null.
        /// </summary>
        internal static string backSlashToBR(string? s)
        {
            if (s != null)
                s = s.Replace("\n", "<br>");

            return s;
        }

        internal static string fixEnterInForm(string? s)
        {
            // Only the exact value "HTML" selects <br> output; any other print type, null
            // included, turns <br> back into newlines.
            if (Program.TelnetecSetting.type_print == "HTML")
            {
                return backSlashToBR(s);
            }
            else
            {
                return BRToBackSlash(s);
            }
        }

        internal static string BRToBackSlash(string? s)
        {
            if (s != null)
                s = s.Replace("<br>", "\n");

            return s;
        }

        /// <summary>
        /// True only when this machine is both the printer server and the caller-id server, judged
        /// by the same detected address.
        /// </summary>
        internal static bool iAmFullIp() => iAmServerPrinter() && iAmServerCallerId();

        /// <summary>
        /// Plain string equality with Main.firstIPFinded, so the result depends on RefreshFirstIP
        /// or another writer having set that field; spacing or leading zeros in the setting make it
        /// false.
        /// </summary>
        internal static bool iAmServerPrinter() =>
            Program.TelnetecSetting.server_ip_printer == Main.firstIPFinded;

        internal static bool iAmServerCallerId() =>
            Program.TelnetecSetting.server_ip_caller_id == Main.firstIPFinded;

        /// <summary>
        /// Skips the network probe when the text has no dotted-quad pattern. PING_TIMEOUT_MS
        /// (500) is the probe's time limit in milliseconds.
        /// </summary>
        internal static async Task<bool> isAccessIpToIp(string? ip)
        {
            // Null, empty or pattern-less text returns false without touching the network.
            bool b = checkIPBool(ip);

            if (b)
                b = await LanScanner.IsHostAliveAsync(ip, PING_TIMEOUT_MS);

            return b;
        }

        internal static Match checkIP(string s)
        {
            Regex ip = new Regex(@"\b\d{1,3}\.\d{1,3}\.\d{1,3}\.\d{1,3}\b");

            return Regex.Match(s, @"\d{1,3}\.\d{1,3}\.\d{1,3}\.\d{1,3}");
        }

        internal static bool checkIPBool(string? s)
        {
            if (string.IsNullOrEmpty(s))
                return false;

            return checkIP(s).Success;
        }

        public static string? RefreshFirstIP()
        {
            try
            {
                // On success the detected address is stored in Main.firstIPFinded for the
                // server-role checks; when no address is found or a call throws, null is returned
                // and the previous value stays as it was.
                IPAddress? ip = NetUtils.GetPrimaryLocalIPv4OrNull();
                if (ip != null && checkIPBool(ip.MapToIPv4().ToString()))
                {
                    Main.firstIPFinded = ip.MapToIPv4().ToString();
                    return Main.firstIPFinded;
                }
            }
            catch
            {
                // ignore
            }
            return null;
        }

        public static string? validIpAddress(object txtBox)
        {
            // Anything that is not a TextBox gives null with no visual change.
            if (txtBox != null && txtBox is TextBox)
            {
                TextBox txtBox2 = (TextBox)txtBox;
                Match m = checkIP(txtBox2.Text);

                // A failed match colours the box red; a match restores the default window colour
                // and returns only the matched part, so trailing text such as a port is dropped.
                if (!m.Success)
                {
                    txtBox2.BackColor = Color.IndianRed;
                    return null;
                }
                else
                {
                    txtBox2.BackColor = SystemColors.Window;
                    return m.Value.ToString();
                }
            }

            return null;
        }

        internal static void urlShortcutToDesktop(string linkName, string linkUrl, string? iconPath = null)
        {
            // Writes an Internet Shortcut file on the desktop named after linkName; an existing
            // file with that name is overwritten. The icon lines are added only when iconPath
            // names an existing file.
            using (StreamWriter writer = new StreamWriter(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) + "\\" + linkName + ".url"))
            {
                writer.WriteLine("[InternetShortcut]");
                writer.WriteLine("URL=" + linkUrl);
                if (!string.IsNullOrEmpty(iconPath) && System.IO.File.Exists(iconPath))
                {
                    writer.WriteLine("IconFile=" + iconPath);
                    writer.WriteLine("IconIndex=0");
                }
                writer.Flush();
            }
        }

        internal static void addToRootRegistery(string subKeyName, string valueName, string valueOfKey)
        {
            // Writing under HKEY_CLASSES_ROOT in the 64-bit view needs administrator rights;
            // without them the app relaunches elevated instead, and the value is not written in
            // this run.
            if (IsRunAsAdmin())
            {
                try
                {
                    using (RegistryKey rootKey = RegistryKey.OpenBaseKey(RegistryHive.ClassesRoot, RegistryView.Registry64))
                    {
                        using (RegistryKey destinationKey = rootKey.CreateSubKey(subKeyName))
                        {
                            destinationKey.SetValue(valueName, valueOfKey);
                        }
                    }

                    MessageBox.Show("Registry key added successfully!", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error adding registry key: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                RequestAdminPrivileges();
            }
        }


        internal static bool IsRunAsAdmin()
        {
            // Under UAC an administrator account whose process is not elevated reports false here.
            using (WindowsIdentity currentUser = WindowsIdentity.GetCurrent())
            {
                WindowsPrincipal principal = new WindowsPrincipal(currentUser);
                return principal.IsInRole(WindowsBuiltInRole.Administrator);
            }
        }

        internal static void RequestAdminPrivilegesForDns()
        {
            // The counter is lowered and the start page saved before Application.Restart, so the
            // next instance opens on the MANAGE_INTERNET page; Wait blocks the caller until the
            // settings are saved.
            Program.numberOfStartApplication--;
            Program.TelnetecSetting.start_in_page = "MANAGE_INTERNET";
            SaveInternalSettingsAsync(Program.TelnetecSetting).Wait();
            // saveToCache is switched off before restarting.
            Program.saveToCache = false;
            Application.Restart();
        }

        internal static void RequestAdminPrivileges()
        {
            ProcessStartInfo startInfo = new ProcessStartInfo
            {
                FileName = Application.ExecutablePath,
                UseShellExecute = true,
                Verb = "runas"  // "runas" is the verb for running an executable with elevated privileges
            };

            // When the elevated copy starts, Environment.Exit ends this process at once, so no
            // code after the call runs; if the prompt is declined or the start fails, an error box
            // is shown and execution continues in this instance.
            try
            {
                Program.numberOfStartApplication--;
                Process.Start(startInfo);
                Environment.Exit(0);  // Exit the current instance without running the rest of the code
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error requesting administrator privileges: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        internal static async Task<bool> CheckConnectionAsync(string url, Control btn)
        {
            // The button is greyed and disabled while the check runs, then coloured green or red
            // by the result; if the check throws, the button stays disabled and grey.
            btn.Enabled = false;
            btn.BackColor = Color.Gray;
            bool res = await CheckConnectionAsync(url);
            btn.BackColor = (res ? Color.Green : Color.Red);
            btn.Enabled = true;
            return res;
        }

        internal static void addToRootRegisteryAFile(string fileName)
        {
            // reg.exe is started elevated to import the .reg file and is not awaited, so the
            // import's outcome is not reported here; only a failure to start, such as a declined
            // prompt, shows the error box.
            try
            {
                // Define the path to the registry file you want to import
                string filePath = fileName;

                // Define the path to reg.exe
                string batchFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Windows), "System32", "reg.exe");

                // Create a new process start info
                ProcessStartInfo startInfo = new ProcessStartInfo
                {
                    FileName = batchFilePath,
                    Arguments = $"import \"{filePath}\"",
                    UseShellExecute = true,
                    Verb = "runas"
                };

                // Start the process
                Process.Start(startInfo);
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Error executing batch file: {ex.Message}", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns true as soon as the elevated process has started, not when it finishes; any
        /// start failure, a declined elevation prompt included, returns false.
        /// </summary>
        internal static bool ExecuteAsAdmin(string fileName)
        {
            try
            {
                Process proc = new Process();
                proc.StartInfo.FileName = fileName;
                proc.StartInfo.UseShellExecute = true;
                proc.StartInfo.Verb = "runas";
                proc.Start();

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        internal static void RunCommandWithThrow(string command)
        {
            // Runs the command through cmd.exe /c with no visible window and blocks the calling
            // thread until it exits; a non-zero exit code becomes an exception whose message holds
            // the command and the code.
            ProcessStartInfo processStartInfo = new ProcessStartInfo();
            processStartInfo.FileName = "cmd.exe";
            processStartInfo.Arguments = "/c " + command; // Pass the command to cmd.exe /c
            processStartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            processStartInfo.CreateNoWindow = true;

            using (Process process = Process.Start(processStartInfo))
            {
                process.WaitForExit(); // Wait for the process to complete

                if (process.ExitCode != 0)
                {
                    throw new Exception($"Command \"{command}\" failed with exit code {process.ExitCode}");
                }
            }
        }

        internal static string? chackIP(string ip)
        {
            // Returns the extracted address, or shows the localized error dialog and returns null;
            // see checkIP for what counts as a match.
            Match m = checkIP(ip);
            if (!m.Success)
            {
                MessageBox.Show(GlobalString.ip_is_wrong, GlobalString.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            return m.Value.ToString();
        }

        internal static string getSizePaprePrinter(string printerName, string marginleft = "0mm", string marginright = "0mm")
        {
            // Device-info XML with an 8 cm page width, zero top and bottom margins and EMF output;
            // the side margins are inserted as given, for example "2mm", without escaping.
            string mozd = @"
    <DeviceInfo>
        <OutputFormat>EMF</OutputFormat>
        <PageWidth>8cm</PageWidth>    
        <MarginTop>0cm</MarginTop>
        <MarginLeft>" + marginleft + @"</MarginLeft>
        <MarginRight>" + marginright + @"</MarginRight>
        <MarginBottom>0cm</MarginBottom>
    </DeviceInfo>";
            return mozd;
        }

        internal static string? chackPort(string strPort)
        {
            int port;

            // int.TryParse accepts surrounding whitespace, signs and leading zeros, so " 080"
            // returns "80"; no port range is checked, so "-1" and "70000" pass.
            if (!int.TryParse(strPort, out port))
            {
                MessageBox.Show(GlobalString.port_is_wrong, GlobalString.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

            return port.ToString();
        }

        internal static void CreateChromeShortcut()
        {
            string desktopPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            // pathOfChrome may return null when no executable is found under the searched folders.
            string chromePath = pathOfChrome();

            var shell = new WshShell();
            var shortcut = (IWshRuntimeLibrary.IWshShortcut)shell.CreateShortcut(Path.Combine(desktopPath, "Telnetec Kiosk.lnk"));

            string customStartURLArgument = @" --chrome-frame --disable-session-crashed-bubble --disable-infobars --disable-features=OverscrollHistoryNavigation --kiosk --kiosk-printing ""https://"
            + Program.TelnetecSetting.domain + "/panel/kiosk/userLogin/\" --no-context-menu";

            shortcut.TargetPath = chromePath;
            shortcut.Arguments = customStartURLArgument;
            string appDirectory = Application.StartupPath;
            // The icon comes from images\kiosk.ico under the application's startup folder.
            shortcut.IconLocation = Path.Combine(appDirectory, "images", "kiosk.ico");
            shortcut.Save();
        }

        internal static string? pathOfChrome()
        {
            // Search order: the per-user local application data folder, then the 64-bit Program
            // Files, then Program Files (x86).
            var prefixes = new List<string>
            {
                Environment.GetFolderPath (Environment.SpecialFolder.LocalApplicationData),
            };

            var programFiles = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
            var programFilesX86 = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86);
            // In a 64-bit process the two special folders differ and ProgramFiles is the 64-bit
            // one; in a 32-bit process they are equal, so the 64-bit path is read from the
            // ProgramW6432Dir registry value instead, and skipped if it is absent.
            if (programFilesX86 != programFiles)
            {
                prefixes.Add(programFiles);
            }
            else
            {
                var programW6432Dir = Registry.GetValue(
                    @"HKEY_LOCAL_MACHINE\SOFTWARE\WOW6432Node\Microsoft\Windows\CurrentVersion",
                    "ProgramW6432Dir", null)
                    as string;

                if (programW6432Dir != null)
                    prefixes.Add(programW6432Dir);
            }

            prefixes.Add(programFilesX86);

            // Distinct drops repeated prefixes, and the first candidate executable that exists is
            // returned, or null when none does.
            return prefixes.Distinct()
                .Select(prefix => Path.Combine(prefix, @"Google\Chrome\Application\chrome.exe"))
                .FirstOrDefault(System.IO.File.Exists);
        }

        internal static string GetDefaultPrinter()
        {
            // One PrinterSettings object is reused by switching PrinterName until a printer
            // reports itself as the default; with no printers or no default, the result is an
            // empty string.
            var settings = new System.Drawing.Printing.PrinterSettings();

            foreach (string printerName in PrinterSettings.InstalledPrinters)
            {
                settings.PrinterName = printerName;
                if (settings.IsDefaultPrinter)
                    return printerName;
            }

            return string.Empty;
        }

        internal static void setDefaultPrinter(string printerName)
        {
            // Each WMI Win32_Printer entry whose name equals printerName exactly, case included,
            // is made the system default; Program.SetDefaultPrinter is called afterwards whether
            // or not any entry matched.
            ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher("SELECT * FROM Win32_Printer");
            ManagementObjectCollection objectCollection = managementObjectSearcher.Get();
            foreach (ManagementObject mo in objectCollection)
            {
                // Set whether this printer is the default printer
                if (mo["name"].ToString() == printerName)
                {
                    mo.InvokeMethod("SetDefaultPrinter", new Object[] { printerName });
                }
            }
            Program.SetDefaultPrinter(printerName);
        }

        internal static TimeZoneInfo newTimeZoneTehran(TimeZoneInfo appTimeZoneInfo)
        {
            // A zone whose display name contains "Tehran" is replaced by a custom fixed UTC+03:30
            // zone with no adjustment rules, so no daylight saving shifts apply. Either way the
            // method returns Program.appTimeZoneInfo, not the argument; if the custom zone cannot
            // be created, the stored value is left as it was.
            if (appTimeZoneInfo.DisplayName.Contains("Tehran"))
            {
                try
                {
                    Program.appTimeZoneInfo = TimeZoneInfo.CreateCustomTimeZone("newTehran", new TimeSpan(3, 30, 0)
                        , "(UTC+03:30) Tehran", "New Tehran");
                }
                catch (Exception ex)
                {
                }
            }
            return Program.appTimeZoneInfo;
        }

        internal static double calculateDiscount(double price, double dis)
        {
            // dis is a percentage: price 200 with dis 10 gives (90 × 200) / 100 = 180.
            return ((100 - dis) * price) / 100;
        }

        internal static double calculateTax(double price, double tax)
        {
            // Returns only the tax amount: price 200 with tax 9 gives 18; callers add it to the
            // price themselves.
            return (tax * price) / 100;
        }

        internal static string? fixPhoneNumber(string phone_number)
        {
            // The prefix steps run in this fixed order, and each sees the result of the ones
            // before it. Examples: "989123456789", "+989123456789", "0989123456789" and
            // "00989123456789" all end as "09123456789".
            if (phone_number.StartsWith("98"))
            {
                Regex regex = new Regex(Regex.Escape("98"));
                phone_number = regex.Replace(phone_number, "0", 1);
            }

            if (phone_number.StartsWith("+98"))
            {
                Regex regex = new Regex(Regex.Escape("+98"));
                phone_number = regex.Replace(phone_number, "0", 1);
            }

            if (phone_number.StartsWith("098"))
            {
                Regex regex = new Regex(Regex.Escape("098"));
                phone_number = regex.Replace(phone_number, "0", 1);
            }

            if (phone_number.StartsWith("0098"))
            {
                Regex regex = new Regex(Regex.Escape("0098"));
                phone_number = regex.Replace(phone_number, "0", 1);
            }

            if (phone_number.StartsWith("000"))
            {
                Regex regex = new Regex(Regex.Escape("000"));
                phone_number = regex.Replace(phone_number, "0", 1);
            }

            if (phone_number.StartsWith("0000"))
            {
                Regex regex = new Regex(Regex.Escape("0000"));
                phone_number = regex.Replace(phone_number, "0", 1);
            }

            // Only the first "00" is replaced, so "00912…" becomes "0912…".
            if (phone_number.StartsWith("009"))
            {
                Regex regex = new Regex(Regex.Escape("00"));
                phone_number = regex.Replace(phone_number, "0", 1);
            }

            // A bare number such as "9123456789" gets a leading zero, giving "09123456789".
            if (phone_number.StartsWith("9"))
            {
                phone_number = "0" + phone_number;
            }

            // An 11-character result starting with 0 is returned as is; the length check trims,
            // but the returned text does not.
            if (phone_number.StartsWith("0") && phone_number.Trim().Length == 11)
            {
                return phone_number;
            }


            // "0" and anything of six characters or fewer give null; longer numbers get the
            // configured city code prepended, e.g. "22334455" becomes city_code + "22334455".
            if (phone_number == "0" || phone_number.Length <= 6)
                return null;

            return Program.TelnetecSetting.city_code + phone_number;
        }

        internal static DateTime ChangeTime(DateTime dateTime, int hours, int minutes, int seconds, int milliseconds)
        {
            // Keeps the year, month, day and Kind and replaces the time of day; values outside the
            // valid ranges make the DateTime constructor throw ArgumentOutOfRangeException.
            return new DateTime(
                dateTime.Year,
                dateTime.Month,
                dateTime.Day,
                hours,
                minutes,
                seconds,
                milliseconds,
                dateTime.Kind);
        }

        internal static string DeleteZeroAtFirst(string val)
        {
            int convertedVal;
            // Leading zeros are dropped through an int round-trip: "007" gives "7" and "-05" gives
            // "-5"; text that is not an int, or is out of int range, comes back unchanged.
            if (int.TryParse(val, out convertedVal))
            {
                return convertedVal.ToString();
            }
            return val;
        }

        internal static string addCommaToNumber(int number)
        {
            // Grouping follows the current thread culture; under en-US, 1234567 gives "1,234,567".
            return string.Format("{0:n0}", number);
        }

        internal static string addCommaToNumber(string number)
        {
            // A string argument is not a formattable number, so the format is ignored and the text
            // comes back exactly as given, with no separators added.
            return string.Format("{0:n0}", number);
        }

        internal static string addCommaToNumber(double number)
        {
            // use_decimal switches between two decimals and none: 1234.5 gives "1,234.50" or
            // "1,234" under en-US, the latter rounded.
            return string.Format("{0:n" + (Program.TelnetecSetting.use_decimal ? "2" : "0") + "}", number);
        }

        internal static void SetTextControlInvoker(Control lable, string text)
        {
            // From a worker thread the change is posted with BeginInvoke and applied later on the
            // UI thread, so the Text is not yet updated when this returns; on the UI thread, or
            // before the control has a handle, it is set directly.
            if (lable.InvokeRequired)
            {
                lable.BeginInvoke(new MethodInvoker(delegate
                {
                    lable.Text = text;
                }));
            }
            else
            {
                lable.Text = text;
            }

        }

        /// <summary>
        /// Same posting rule as SetTextControlInvoker, applied to BackColor.
        /// </summary>
        internal static void SetColorControlInvoker(Control control, Color color)
        {
            if (control.InvokeRequired)
            {
                control.BeginInvoke(new MethodInvoker(delegate
                {
                    control.BackColor = color;
                }));
            }
            else
            {
                control.BackColor = color;
            }

        }

        internal static void SetVisibilityInvoker(Control view, bool isVisibile)
        {
            if (view != null)
            {
                // A control whose handle does not exist yet answers false on any thread (mono):
                // its form answers for it.
                Control owner = view.IsHandleCreated ? view : view.TopLevelControl ?? view;
                if (owner.InvokeRequired)
                {
                    owner.BeginInvoke(new MethodInvoker(delegate
                    {
                        view.Visible = isVisibile;
                    }));
                }
                else
                {
                    view.Visible = isVisibile;
                }
            }
        }
        /// <summary>
        /// Posted additions run in the order they were posted from one thread, so a sequence of
        /// adds keeps its order in the list.
        /// </summary>
        internal static void AddItemToComboBoxInvoker(ComboBox comboBox, object obj)
        {
            if (comboBox.InvokeRequired)
            {
                comboBox.BeginInvoke(new MethodInvoker(delegate
                {
                    comboBox.Items.Add(obj);
                }));
            }
            else
            {
                comboBox.Items.Add(obj);
            }

        }

        /// <summary>
        /// An index outside the item range throws ArgumentOutOfRangeException; when posted, it is
        /// raised on the UI thread, not to this caller.
        /// </summary>
        internal static void SelectedIndexComboBoxInvoker(ComboBox comboBox, int index)
        {
            if (comboBox.InvokeRequired)
            {
                comboBox.BeginInvoke(new MethodInvoker(delegate
                {
                    comboBox.SelectedIndex = index;
                }));
            }
            else
            {
                comboBox.SelectedIndex = index;
            }

        }

        /// <summary>
        /// Same posting rule as SetTextControlInvoker, applied to Enabled.
        /// </summary>
        internal static void SetEnabledView(Control view, bool isEnabled)
        {
            if (view.InvokeRequired)
            {
                view.BeginInvoke(new MethodInvoker(delegate
                {
                    view.Enabled = isEnabled;
                }));
            }
            else
            {
                view.Enabled = isEnabled;
            }

        }

        /// <summary>
        /// Despite the parameter name, this sets Checked; setting it fires the box's CheckedChanged
        /// handlers on the UI thread.
        /// </summary>
        internal static void SetCheckedCheckBox(CheckBox view, bool isEnabled)
        {
            if (view.InvokeRequired)
            {
                view.BeginInvoke(new MethodInvoker(delegate
                {
                    view.Checked = isEnabled;
                }));
            }
            else
            {
                view.Checked = isEnabled;
            }

        }

        /// <summary>
        /// A null bar is ignored; a value outside Minimum–Maximum throws
        /// ArgumentOutOfRangeException, raised on the UI thread when posted.
        /// </summary>
        internal static void SetProgressView(int val, ProgressBar view)
        {
            if (view == null)
                return;
            if (view.InvokeRequired)
            {
                view.BeginInvoke(new MethodInvoker(delegate
                {
                    view.Value = val;
                }));
            }
            else
            {
                view.Value = val;
            }
        }

        internal static bool getBool(object obg)
        {
            // Only "1" and "true" in any letter case give true; "yes", "0" and other text give
            // false, and a null argument throws on ToString.
            string obgStr = obg.ToString();

            if (obgStr == "1" || obgStr.ToLower() == "true")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        internal static bool checkString(object? str)
        {
            // Null, empty and whitespace-only values all count as missing.
            return str != null && str.ToString().Trim() != "";
        }

        internal static bool checkCollection(System.Collections.ICollection collection)
        {
            // Null and empty collections both give false.
            return collection != null && collection.Count > 0;
        }

        internal static string? getString(object? str)
        {
            // Returns null for missing or blank values; otherwise the untrimmed ToString result,
            // so " a " stays " a ".
            if (!checkString(str))
                return null;
            return str.ToString();
        }

        internal static OrderInfo convertToOrderInfo(AutoPrintInfo autoPrintInfo)
        {
            // Sets the culture of the calling thread for everything that runs on it later, not
            // just this conversion. Number and date formatting done afterwards on the same thread,
            // such as addCommaToNumber, follows Program.TelnetecSetting.lang.
            System.Globalization.CultureInfo c = new System.Globalization.CultureInfo(Program.TelnetecSetting.lang);
            System.Threading.Thread.CurrentThread.CurrentCulture = c;
            System.Threading.Thread.CurrentThread.CurrentUICulture = c;
            // Header fields are copied one to one from the incoming order; code becomes
            // order_code.
            OrderInfo temp = new OrderInfo();

            temp.id = autoPrintInfo.id;
            temp.kiosk_id = autoPrintInfo.kiosk_id;
            temp.count_user_orders = autoPrintInfo.count_user_orders;
            temp.order_code = autoPrintInfo.code;
            temp.type_address = autoPrintInfo.type_address;
            temp.send_for_printer = autoPrintInfo.send_for_printer;
            // Without a user, the family name carries the localized no-name placeholder and the
            // other contact fields are empty.
            if (autoPrintInfo.user != null)
            {
                temp.user_name = autoPrintInfo.user.user_name;
                temp.user_family = autoPrintInfo.user.user_family;
                temp.mobile = autoPrintInfo.user.mobile;
                temp.second_tel = autoPrintInfo.user.second_tel;
            }
            else
            {
                temp.user_name = "";
                temp.user_family = GlobalString.user_not_name;
                temp.mobile = "";
                temp.second_tel = "";
            }

            // operator_name is set only when a creator exists; otherwise it keeps OrderInfo's
            // default.
            if (autoPrintInfo.creator_user != null)
            {
                temp.operator_name = autoPrintInfo.creator_user.user_name + " " + autoPrintInfo.creator_user.user_family;
            }

            temp.created_at = autoPrintInfo.created_at;

            // A missing payment translation gives an empty payment type.
            temp.payment_type = autoPrintInfo.payment_translation?.title ?? "";
            temp.description = autoPrintInfo.description;
            temp.tax_mount = autoPrintInfo.tax_mount;
            temp.commission = autoPrintInfo.commission;
            temp.credit_mount = autoPrintInfo.credit_mount;
            temp.total_discount = autoPrintInfo.total_discount;
            temp.area_price = autoPrintInfo.area_price;
            temp.sum_all_price = autoPrintInfo.sum_all_price;

            // items holds the new order's products in their given order; REMOVED entries for
            // dropped products are appended after them. The cancelled-order lookup keeps the first
            // product per product_id, so a repeated id is compared against its first entry only.
            List<OrderProducts?> items = new List<OrderProducts?>();

            // Build lookup dictionary from cancel_order BEFORE the loop
            var cancelOrderLookup = autoPrintInfo.cancel_order?.order_products?
                .GroupBy(p => p.product_id)
                .ToDictionary(g => g.Key, g => g.First())
                ?? new Dictionary<int, AP_CancelOrderProducts>();

            for (int i = 0; i < autoPrintInfo.order_products.Count; i++)
            {
                OrderProducts tempItem = new OrderProducts();

                tempItem.product_id = autoPrintInfo.order_products[i].product_id;
                tempItem.user_product_id = autoPrintInfo.order_products[i].user_product_id;
                tempItem.count = autoPrintInfo.order_products[i].count;
                // A non-empty type prefixes the name: type "Large" and name "Pizza" give "Large -
                // Pizza".
                tempItem.name =
                    (string.IsNullOrEmpty(autoPrintInfo.order_products[i].type) ? "" : autoPrintInfo.order_products[i].type + " - ")
                     + autoPrintInfo.order_products[i].name;
                tempItem.percent = autoPrintInfo.order_products[i].percent;
                tempItem.tax = autoPrintInfo.order_products[i].tax;
                tempItem.price = autoPrintInfo.order_products[i].price;
                tempItem.unit = autoPrintInfo.order_products[i].unit;

                List<int> tempPrinters = new List<int>();
                // Only the printer ids are kept for routing each line to its printers.
                tempPrinters = autoPrintInfo.order_products[i].printers.Select(m => m.id).ToList();
                tempItem.printers = tempPrinters;

                // Food-maker items are attached only to user products (user_product_id not 0) with
                // a non-empty food-maker list.
                if (autoPrintInfo.order_products[i].user_product_id != 0
                    && autoPrintInfo.order_products[i].foodmaker_items != null
                    && autoPrintInfo.order_products[i].foodmaker_items.Count > 0)
                {
                    tempItem.FoodMakerItems = foodMakerName(autoPrintInfo.order_products[i].foodmaker_items);
                }

                // Compare with the cancelled order's product of the same id
                if (autoPrintInfo.order_products[i].product_id != 0 && autoPrintInfo.cancel_order?.order_products != null)
                {
                    // The trace against the cancelled order: old count 2 and new count 3 give
                    // MODIFIED with old_count 2; equal counts clear change_type; a product missing
                    // from the cancelled order is ADDED. Without a cancelled order, or with
                    // product_id 0, change_type keeps its default.
                    if (cancelOrderLookup.TryGetValue(tempItem.product_id, out var oldItem))
                    {
                        if (tempItem.count != oldItem.count)
                        {
                            tempItem.change_type = "MODIFIED";
                            tempItem.old_count = oldItem.count;
                        }
                        else
                        {
                            tempItem.change_type = null;
                        }
                    }
                    else
                    {
                        tempItem.change_type = "ADDED";
                        tempItem.old_count = null;
                    }
                }

                items.Add(tempItem);
            }
            // The cancelled order's code is kept so the printout can refer to the order being
            // replaced.
            if (autoPrintInfo.cancel_order != null)
            {
                temp.cancel_order_code = autoPrintInfo.cancel_order.order_code;
            }

            temp.order_products = items;

            // Add products of the cancelled order that are missing from the new order
            foreach (var oldItem in autoPrintInfo.cancel_order?.order_products ?? new List<AP_CancelOrderProducts>())
            {
                // Check if this deleted product exists in new order
                bool foundInNewOrder = autoPrintInfo.order_products.Any(p => p.product_id == oldItem.product_id);

                // A cancelled product with no matching product_id in the new order becomes a
                // REMOVED line with count 0 and its old count, named and routed from the cancelled
                // data.
                if (!foundInNewOrder)
                {
                    items.Add(new OrderProducts
                    {
                        product_id = oldItem.product_id,
                        count = 0,
                        old_count = oldItem.count,
                        change_type = "REMOVED",
                        name = oldItem.trans.title,
                        unit = oldItem.trans.unit,
                        printers = oldItem.printers.Select(p => p.id).ToList(),
                        foodmaker_items = null,
                        type = null
                    });
                }
            }

            // A delivery address is joined as "area-address-postal code", e.g. "North-Main St
            // 5-12345"; the area part is left out when area_info is missing, and the postal part
            // when it is blank. Without a delivery address, the fixed address title is used, and
            // with neither, address keeps its default.
            if (autoPrintInfo.address != null)
            {
                var sb = new System.Text.StringBuilder();
                if (autoPrintInfo.address.area_info != null)
                {
                    sb.Append(autoPrintInfo.address.area_info.name);
                    sb.Append("-");
                }
                sb.Append(autoPrintInfo.address.address);
                if (Helper.checkString(autoPrintInfo.address.postal_code))
                {
                    sb.Append("-");
                    sb.Append(autoPrintInfo.address.postal_code);
                }
                temp.address = sb.ToString();
            }
            else if (autoPrintInfo.fixed_address != null && autoPrintInfo.fixed_address.trans != null)
            {
                temp.address = autoPrintInfo.fixed_address.trans.title;
            }

            // Only the first reserved table's title is printed.
            if (autoPrintInfo.order_reserve_tables != null && autoPrintInfo.order_reserve_tables.Count > 0 && autoPrintInfo.order_reserve_tables[0].trans != null)
            {
                temp.reserve_tables = autoPrintInfo.order_reserve_tables[0].trans.title;
            }

            List<BrariTia.Model.Question> questions = new List<BrariTia.Model.Question>();

            for (int i = 0; i < autoPrintInfo.questions.Count; i++)
            {
                BrariTia.Model.Question tempItem = new BrariTia.Model.Question();

                tempItem.ask = autoPrintInfo.questions[i].trans.title;

                // For SELECT, MULTI_SELECT and SWITCH questions the translated answer title is
                // printed; for every other type, the raw answer text.
                if (autoPrintInfo.questions[i].form_question.type == "SELECT"
                    || autoPrintInfo.questions[i].form_question.type == "MULTI_SELECT"
                    || autoPrintInfo.questions[i].form_question.type == "SWITCH"
                    )
                {
                    tempItem.answer = autoPrintInfo.questions[i].answer_trans.title;
                }
                else
                {
                    tempItem.answer = autoPrintInfo.questions[i].answer;
                }
                questions.Add(tempItem);
            }

            temp.questions = questions;


            // The returned model carries the header, the product lines with their change markers,
            // the address, the table and the answers.
            return temp;
        }
    }
}
