using BrariTia.Model;
using BrariTia.myClass;
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BrariTia
{
    public partial class Helper
    {
        #region JSON and HTTP
        internal static string SerializeToJson(object value) => JsonConvert.SerializeObject(value);

        /// <summary>default(T) for an empty text or one that is not JSON of T.</summary>
        internal static T DeserializeFromJson<T>(string json)
        {
            if (string.IsNullOrWhiteSpace(json)) return default(T);
            try { return JsonConvert.DeserializeObject<T>(json); }
            catch (JsonException) { return default(T); }
        }

        /// <summary>
        /// Sends a JSON body to another instance or to the backend, with the signed-in token as a
        /// bearer token, and returns the reply's text (null when the request fails).
        /// </summary>
        internal static async Task<string> MakeSecureRequestToCSharp(string method, string url, string body, int timeoutMs = 10000)
        {
            try
            {
                using (var client = new HttpClient { Timeout = TimeSpan.FromMilliseconds(timeoutMs) })
                using (var request = new HttpRequestMessage(new HttpMethod(method), url))
                {
                    if (!string.IsNullOrEmpty(Program.RnadSetting?.token))
                        request.Headers.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", Program.RnadSetting.token);
                    if (body != null && method != "GET")
                        request.Content = new StringContent(body, Encoding.UTF8, "application/json");
                    using (var response = await client.SendAsync(request).ConfigureAwait(false))
                        return await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                saveLog("MakeSecureRequestToCSharp " + url, TypeExceptionless.WARNING, ex);
                return null;
            }
        }
        #endregion

        #region Settings, logout and backups
        /// <summary>Writes the settings file (encrypted).</summary>
        internal static Task SaveInternalSettingsAsync(InternalSetting setting) =>
            FilesHelper.WriteEncryptedFileAsync(Program.SettingFilePath, SerializeToJson(setting));

        /// <summary>Forgets the signed-in user: token, user data and the cached logo.</summary>
        internal static void DeleteAfterLogout()
        {
            var s = Program.RnadSetting;
            s.token = null;
            s.user_id = 0;
            s.name = s.family = s.phone_number = s.user_role = null;
            s.logo = null;
            Program.cacheImageBase64 = null;
            try { File.Delete(Path.Combine(Program.pathFile, Program.imagePath, Program.imagePrinterBase64)); } catch { }
        }

        /// <summary>
        /// Copies the backup folder of that date over the cache folder, telling the user before
        /// and after (the restored data is read at the next start).
        /// </summary>
        internal static void restoreBackupWithMessageBox(string folderName, Main form)
        {
            string source = Path.Combine(FilesHelper.BackupPath, folderName);
            if (!Directory.Exists(source)) return;
            MessageBox.Show(form, brarifen.GlobalString.msg_restore_backup);
            string cache = Path.Combine(Program.pathFile, Program.cachePath);
            foreach (string file in Directory.GetFiles(source))
                File.Copy(file, Path.Combine(cache, Path.GetFileName(file)), true);
            MessageBox.Show(form, brarifen.GlobalString.msg_restore_backup_completed);
        }

        internal static DialogResult showQuestion(IWin32Window owner, string text) =>
            MessageBox.Show(owner, text, null, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        #endregion

        #region Versions and updates
        /// <summary>True when version1 is older than version2; false when either is not a version.</summary>
        internal static bool version1BeforVersion2(string version1, string version2) =>
            Version.TryParse(version1, out Version v1) && Version.TryParse(version2, out Version v2) && v1 < v2;

        internal static bool IsValidVersionString(string version) => version != null && VersionRegex.IsMatch(version);

        /// <summary>"UPDATE" when a ClickOnce install has an update waiting, else "".</summary>
        internal static Task<string> PrefetchUpdateIfAvailableAsync() => Task.Run(() =>
        {
            try
            {
                if (ClickOnceUpdateWaiting()) return "UPDATE";
            }
            catch (Exception ex) { saveLog("PrefetchUpdateIfAvailableAsync", TypeExceptionless.WARNING, ex); }
            return "";
        });

        /// <summary>A method of its own: where ApplicationDeployment is missing (mono), the call throws here and is caught.</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool ClickOnceUpdateWaiting() => System.Deployment.Application.ApplicationDeployment.IsNetworkDeployed
            && System.Deployment.Application.ApplicationDeployment.CurrentDeployment.CheckForUpdate();

        /// <summary>
        /// The notes of the releases after currentVersion up to newVersion, from the release
        /// feed's notes file (a JSON list of {version, notes}).
        /// </summary>
        internal static async Task<List<Tuple<string, string>>> GetReleaseNotesAsync(string currentVersion, string newVersion)
        {
            var result = new List<Tuple<string, string>>();
            string json = await MakeSecureRequestToCSharp("GET", Program.releaseInfo + "releases/notes.json", null);
            try
            {
                foreach (var note in DeserializeFromJson<List<Dictionary<string, string>>>(json) ?? new List<Dictionary<string, string>>())
                {
                    if (version1BeforVersion2(currentVersion, note["version"]) && !version1BeforVersion2(newVersion, note["version"]))
                        result.Add(Tuple.Create(note["version"], note["notes"]));
                }
            }
            catch (Exception ex) { saveLog("GetReleaseNotesAsync", TypeExceptionless.WARNING, ex); }
            return result;
        }
        #endregion

        #region Other programs
        /// <summary>The program's exe under Program Files, or null.</summary>
        internal static string GetAppPath(string appName)
        {
            foreach (var folder in new[] { Environment.SpecialFolder.ProgramFilesX86, Environment.SpecialFolder.ProgramFiles })
            {
                string path = Path.Combine(Environment.GetFolderPath(folder), appName, appName + ".exe");
                if (File.Exists(path)) return path;
            }
            return null;
        }

        internal static bool IsAppRunning(string appName) => Process.GetProcessesByName(appName).Length > 0;

        internal static void OpenURLWithBrowser(string url)
        {
            try { Process.Start(url); }
            catch (Exception ex) { saveLog("OpenURLWithBrowser " + url, TypeExceptionless.WARNING, ex); }
        }
        #endregion

        #region Orders
        internal static string typePayment(int paymentType)
        {
            switch (paymentType)
            {
                case 1: return brarifen.GlobalString.type_payment_cash;
                case 2: return brarifen.GlobalString.type_payment_pos;
                case 3: return brarifen.GlobalString.type_payment_online;
                case 4: return brarifen.GlobalString.type_payment_credit;
                case 5: return brarifen.GlobalString.type_payment_point;
                case 6: return brarifen.GlobalString.type_payment_installment;
                default: return "";
            }
        }

        internal static string typeAddress(string typeAddress)
        {
            switch (typeAddress)
            {
                case "SITTING_HERE": return brarifen.GlobalString.cr_address_setting_here;
                case "COME": return brarifen.GlobalString.cr_address_come;
                case "USER_ADDRESS": return brarifen.GlobalString.cr_address_user_address;
                default: return typeAddress;
            }
        }

        /// <summary>The row the offline order grids show for an order.</summary>
        internal static OfflineOrderGrid CreateOfflineOrderGrid(OfflineOrderBody order) => new OfflineOrderGrid
        {
            offline_order_id = order.offline_order_id,
            type_payment_name = typePayment(order.payment_type),
            branch_name = order.branch_name,
            user_number = order.user?.mobile,
            user_name = ((order.user?.name ?? "") + " " + (order.user?.lname ?? "")).Trim(),
            secretary_name = order.secretary_name,
            address = order.address?.address ?? typeAddress(order.type_address),
            foods = string.Join(", ", (order.order_items ?? new List<OfflineOrderBody_Food>()).Select(f => f.product_name + " x" + f.count)),
            disocunt_txt = order.discount_txt,
            disocunt_amount = order.total_discount.ToString(),
            area_price = order.area_price.ToString(),
            tax_mount = order.tax_mount.ToString(),
            must_pay = order.must_pay.ToString(),
            created_time = order.created_time,
            created_date = order.created_date,
            type_address = order.type_address,
        };

        /// <summary>
        /// Adds an order the backend registered to Main.offlineOrderRegistered (what the panel's
        /// get-data asks for) and writes that list to its file, as the grid's delete buttons do.
        /// </summary>
        internal static async Task fillOfflneOrderRegisterAsync(OfflineOrderGrid offlineOrder)
        {
            Main.offlineOrderRegistered[offlineOrder.offline_order_id.ToString()] = offlineOrder;
            await FilesHelper.WriteEncryptedFileAsync(Path.Combine(Program.pathFile, Program.cachePath, Program.jsonOfflineOrdersRegisteredPath), SerializeToJson(Main.offlineOrderRegistered));
        }

        /// <summary>
        /// Submits an offline order again: it goes back into the offline queue and its grid, from
        /// where the link sends it to the backend (save_order).
        /// </summary>
        internal static Task SendOrderGetApiAsync(Main form, OfflineOrderBody order, string orderCode, string message, List<string> files)
        {
            if (order == null) return Task.CompletedTask;
            FilesHelper.AppendJsonToEncryptedFile(Path.Combine(Program.pathFile, Program.cachePath, Program.jsonOfflineOrdersPath),
                JsonConvert.ToString(order.offline_order_id.ToString()) + " : " + SerializeToJson(order));
            form.NewOfflineOrderToGrid(CreateOfflineOrderGrid(order));
            return Task.CompletedTask;
        }
        #endregion

        #region Secretary panel APIs
        private static readonly string[] SecretaryApis = { "settings", "areasList", "productsList", "captcha" };

        /// <summary>The download button's text, with the time of the last download.</summary>
        internal static string getTextDonwloadApis()
        {
            long ticks = Program.RnadSetting.time_get_secretary_apis;
            return ticks == 0 ? brarifen.GlobalString.localserver_offline_apis_time
                : brarifen.GlobalString.localserver_offline_apis_time + " (" + new DateTime(ticks).ToString("yyyy/MM/dd HH:mm") + ")";
        }

        /// <summary>Downloads the APIs again when the last download is more than a day old.</summary>
        internal static void isMoreThanOneDayToGetSecretaryApis(Button button, ProgressBar progressBar)
        {
            if (DateTime.Now - new DateTime(Program.RnadSetting.time_get_secretary_apis) > TimeSpan.FromDays(1))
                saveSecretaryApisAsync(button, progressBar);
        }

        /// <summary>
        /// Fetches the data the offline secretary panel reads from the backend and keeps each
        /// reply in the APIs cache.
        /// </summary>
        internal static void saveSecretaryApisAsync(Button button, ProgressBar progressBar)
        {
            SafeExecuteAsync(async () =>
            {
                SetEnabledView(button, false);
                SetProgressView(0, progressBar);
                bool allSaved = true;
                for (int i = 0; i < SecretaryApis.Length; i++)
                {
                    string reply = await MakeSecureRequestToCSharp("GET", Program.RnadSetting.base_url + "api/secretary/" + SecretaryApis[i], null);
                    if (reply == null) allSaved = false;
                    else await FilesHelper.WriteEncryptedFileAsync(Path.Combine(FilesHelper.ApisCachePath, SecretaryApis[i] + ".json"), reply);
                    SetProgressView((i + 1) * 100 / SecretaryApis.Length, progressBar);
                }
                if (allSaved) Program.RnadSetting.time_get_secretary_apis = DateTime.Now.Ticks;
                SetTextControlInvoker(button, getTextDonwloadApis());
                SetEnabledView(button, true);
            }, "saveSecretaryApisAsync");
        }
        #endregion
    }
}
