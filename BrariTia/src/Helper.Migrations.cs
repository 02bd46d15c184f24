using BrariTia.myClass;
using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace BrariTia
{
    public partial class Helper
    {
        private static readonly object _debugLogFileLock = new object();

        /// <summary>
        /// دسترسی امن به خاصیت oobject بدون وابستگی به نام کلاس.
        /// </summary>
        private static T SafeGet<T>(object obj, string propName, T fallback)
        {
            try
            {
                // The property is looked up by name at run time, so obj can be of any type that
                // exposes it. A null obj gives a null val, and converting null to a value type
                // throws, which returns the fallback.
                var val = obj?.GetType().InvokeMember(propName,
                    BindingFlags.GetProperty, null, obj, null);
                // A boxed value of type T is returned as is; anything else goes through
                // Convert.ChangeType. A null value, a missing member or a failed conversion lands
                // in the catch and yields the fallback.
                return val is T t ? t : (T)Convert.ChangeType(val, typeof(T));
            }
            catch
            {
                return fallback;
            }
        }

        private static readonly Regex VersionRegex = new Regex(
            @"^(0|[1-9]\d*)\.(0|[1-9]\d*)\.(0|[1-9]\d*)\.(0|[1-9]\d*)$",
            RegexOptions.Compiled);
        //-------------------------------------------------------------------
        internal static void goToVersion_2_0_0_27()
        {
            // Every failure is logged and swallowed, so an error here never stops startup.
            try
            {
                // فقط وقتی اجرا کن که کاربر از نسخه قبل از 2.0.0.27 آمده
                if (!version1BeforVersion2(Program.TelnetecSetting.last_version_close_app, "2.0.0.27"))
                    return;

                string cacheDir = Path.Combine(Program.pathFile, Program.cachePath);
                if (!Directory.Exists(cacheDir))
                return;

                int migratedCount = 0;
                int errorCount = 0;
                int skippedCount = 0;

                // تمام فایل‌های قدیمی V1 (plain text) را به V2 (Encrypted) تبدیل کن
                foreach (string filePath in Directory.GetFiles(cacheDir, "*.*", SearchOption.AllDirectories))
                {
                    try
                    {
                        // The extension is compared in lowercase, so ".JSON" and ".json" are
                        // treated the same.
                        string ext = Path.GetExtension(filePath).ToLower();

                        // فقط فایل‌های data cache را migrate کن
                        if (ext != ".json" && ext != ".txt" && ext != ".marker" && ext != ".log" && ext != ".dat")
                            continue;

                        // A zero-length file cannot carry a tag byte, so it is counted as skipped
                        // below.
                        byte[] fileBytes = File.ReadAllBytes(filePath);

                        // فایل خالی → skip
                        if (fileBytes.Length == 0)
                        {
                            skippedCount++;
                            continue;
                        }

                        // The first byte is used as the format tag: 2 means the file is already
                        // V2, 0x01 means the older encrypted form, and any other byte means plain
                        // UTF-8 text.
                        byte firstByte = fileBytes[0];

                        // فایل‌هایی که از قبل V2 هستند → skip
                        if (firstByte == 2)
                        {
                            skippedCount++;
                            continue;
                        }

                        string plainText;

                        // A 0x01 file has to be decrypted before it can be written again as V2. A
                        // decrypt failure is handled here rather than counted by the outer catch,
                        // so the file is renamed instead of being left in place.
                        if (firstByte == 0x01)
                        {
                            try
                            {
                                plainText = FileEncryption.Decrypt(fileBytes);
                            }
                            catch (CryptographicException cryptoEx)
                            {
                                saveLog("Migration: HMAC verification failed for file " + filePath,
                                    TypeExceptionless.EXCEPTION, cryptoEx);

                                // فایل خراب را با نام جدید کنار بگذار
                                try
                                {
                                    // The name carries a second-resolution timestamp, for example
                                    // "a.json.unreadable-20240101-093000". If that name is taken,
                                    // "-1", "-2" and so on are appended until a free name is
                                    // found, so File.Move does not hit an existing target.
                                    string unreadablePath = filePath + ".unreadable-" + DateTime.Now.ToString("yyyyMMdd-HHmmss");
                                    int suffix = 1;
                                    while (File.Exists(unreadablePath))
                                    {
                                        unreadablePath = filePath + ".unreadable-" + DateTime.Now.ToString("yyyyMMdd-HHmmss") + "-" + suffix.ToString();
                                        suffix++;
                                    }
                                    File.Move(filePath, unreadablePath);
                                    errorCount++;
                                    // The renamed file counts as an error and is not re-encrypted.
                                    // Later runs skip it because its extension no longer matches
                                    // the cache list.
                                    continue;
                                }
                                catch (Exception renameEx)
                                {
                                    saveLog("Migration: خطا در rename فایل خراب - " + filePath,
                                        TypeExceptionless.EXCEPTION, renameEx);
                                    // If the rename fails, the file stays in place with its 0x01
                                    // tag and is counted as skipped.
                                    skippedCount++;
                                    continue;
                                }
                            }
                        }
                        else
                        {
                            // فایل V1 → plain text
                            plainText = Encoding.UTF8.GetString(fileBytes);
                        }

                        // Null/Empty check
                        if (string.IsNullOrEmpty(plainText))
                        {
                            // Empty text is never encrypted, so an empty decrypt result or an
                            // empty UTF-8 decode leaves the file as it is.
                            skippedCount++;
                            continue;
                        }

                        // Encrypt به V2
                        byte[] encryptedBytes = FileEncryption.Encrypt(plainText);

                        // نوشتن فایل رمزنگاری شده
                        File.WriteAllBytes(filePath, encryptedBytes);
                        // The file is overwritten in place with no temporary copy, so an exception
                        // during the write reaches the outer catch as an error.
                        migratedCount++;
                    }
                    catch (Exception fileEx)
                    {
                        saveLog($"Migration v2.0.0.27: File error for " + Path.GetFileName(filePath),
                            TypeExceptionless.EXCEPTION, fileEx);
                        // One failing file is logged and counted; the loop goes on with the
                        // remaining files.
                        errorCount++;
                    }
                }

                // Migration summary
                string resultMsg = $"[Migration v2.0.0.27] Upgraded {migratedCount} files to V2 (DPAPI+AES), " +
                    $"{skippedCount} skipped, {errorCount} errors";
            }
            catch (Exception ex)
            {
                saveLog("Migration v2.0.0.27: Migration process failed", TypeExceptionless.EXCEPTION, ex);
            }
        }

        // Migration V2.0.0.70 - clear CallerID logs for V2 format (new fields: source + recording_path)
        internal static void goToVersion_2_0_0_70()
        {
            try
            {
                if (!version1BeforVersion2(Program.TelnetecSetting.last_version_close_app, "2.0.0.70"))
                    return;

                // Clear existing CallerID logs — new log format includes 'source' + 'recording_path' fields
                BrariTia.myClass.CallerIdLogManager.Instance.ClearAllLogs();
                saveLog("[Migration v2.0.0.70] CallerID logs cleared for new format (source + recording_path)", TypeExceptionless.LOG, null);
            }
            catch (Exception ex)
            {
                saveLog("Migration v2.0.0.70: Migration failed", TypeExceptionless.EXCEPTION, ex);
            }
        }

        private static readonly string[] CriticalApis = { "settings", "areasList", "productsList", "captcha" };

        internal static void ManageAutoStartup()
        {
            try
            {
                // بررسی کن که آیا نصب ClickOnce فعال است
                if (!IsNetworkDeployed())
                    return;

                // The setting decides whether the Run entry is added or removed below.
                bool autoStartEnabled = Program.TelnetecSetting.autoStartApp;

                // بدست آوردن مسیر بسته‌بندی شده (ClickOnce shortcut) در منوی Programs
                string shortcutPath = GetClickOnceShortcutPath();

                // Without an existing .appref-ms shortcut there is nothing valid to register, so
                // the Run key is left unchanged.
                if (string.IsNullOrEmpty(shortcutPath) || !System.IO.File.Exists(shortcutPath))
                    return;

                // The key lives under HKCU, so only the current user's start-with-Windows list is
                // changed. It is opened writable so values can be set or deleted.
                Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(
                    @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", true);

                if (key == null)
                {
                    BrariTia.Helper.saveLog("Auto Startup: Cannot open Registry key", BrariTia.myClass.TypeExceptionless.EXCEPTION, null);
                    return;
                }

                string appName = "Galvolin";
                string existingValue = key.GetValue(appName) as string;

                if (autoStartEnabled)
                {
                    // پیوند را فقط در صورت عدم یکسانی به‌روزرسانی کن
                    if (existingValue != shortcutPath)
                    {
                        key.SetValue(appName, shortcutPath);
                    }
                }
                else
                {
                    // در صورت غیرفعالی کردن، پیوند را حذف کن
                    if (existingValue != null)
                        key.DeleteValue(appName, false);
                }

                key.Close();
            }
            catch (TypeLoadException ex)
            {
                // No ClickOnce where ApplicationDeployment is missing (mono): nothing to register.
                BrariTia.Helper.saveLog("Auto Startup: no ClickOnce", BrariTia.myClass.TypeExceptionless.WARNING, ex);
            }
            catch (Exception ex)
            {
                BrariTia.Helper.saveLog("Auto Startup: Configuration failed", BrariTia.myClass.TypeExceptionless.EXCEPTION, ex);
            }
        }

        /// <summary>A method of its own (as ClickOnceUpdateWaiting): where ApplicationDeployment is missing (mono), the call throws and ManageAutoStartup catches it.</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool IsNetworkDeployed() => System.Deployment.Application.ApplicationDeployment.IsNetworkDeployed;

        // Helper: ClickOnce Shortcut Path
        private static string GetClickOnceShortcutPath()
        {
            try
            {
                // مسیر منوی Programs در Start menu: CSIDL_PROGRAMS
                string linkFolder = Environment.GetFolderPath(Environment.SpecialFolder.Programs);
                string vendorName = "Telnetec";
                string productName = "Telnetec Group";
                string appName = "Galvolin";

                string shortcutPath;
                // productName is set just above and is not empty, so the first branch is the one
                // that runs. The path then reads Programs\Telnetec\Telnetec
                // Group\Galvolin.appref-ms.
                if (!string.IsNullOrEmpty(productName))
                    shortcutPath = Path.Combine(linkFolder, vendorName, productName, $"{appName}.appref-ms");
                else
                    shortcutPath = Path.Combine(linkFolder, vendorName, $"{appName}.appref-ms");

                return shortcutPath;
            }
            catch (Exception ex)
            {
                BrariTia.Helper.saveLog("GetClickOnceShortcutPath: Failed to get shortcut path", BrariTia.myClass.TypeExceptionless.EXCEPTION, ex);
                // An empty string tells ManageAutoStartup to return without touching the registry.
                return string.Empty;
            }
        }
    }

    // ------------------------------------------------------
    //extentions
    public static class ControlExtensions
    {
        // deadlock avoidance:
        // control.Invoke blocks the calling thread until the UI thread
        // processes the marshaled call. if the UI thread itself is
        // waiting on something that the calling thread holds (lock,
        // await, etc.), we get deadlock.
        // fix: use BeginInvoke + bounded wait with timeout, so the
        // caller never blocks indefinitely. if timeout hits, log it
        // and return — the UI update is dropped rather than deadlocked.
        // INVOKE_TIMEOUT_MS=5000.
        private const int INVOKE_TIMEOUT_MS = 5000;

        /// <summary>
        /// UI-thread marshaling with deadlock avoidance.
        /// only invokes if control is valid, not disposed, and not already the UI thread.
        /// uses BeginInvoke + bounded wait instead of blocking Invoke.
        /// </summary>
        public static void InvokeIfRequired(this Control control, Action action)
        {
            // skip if control is null or disposed
            if (control == null || control.IsDisposed)
            {
                return;
            }

            try
            {
                // Reading InvokeRequired from a non-UI thread before the handle exists returns
                // false, so the action can run directly on the calling thread.
                if (control.InvokeRequired)
                {
                    // use BeginInvoke + bounded wait
                    // instead of blocking Invoke — avoids deadlock when UI thread
                    // is itself waiting for something this thread holds
                    IAsyncResult asyncResult = control.BeginInvoke(action);

                    // wait with timeout — if UI thread doesn't process
                    // within INVOKE_TIMEOUT_MS, log and return (drop UI update).
                    // this prevents deadlock where UI thread waits for a lock
                    // that the calling thread (worker/socket) holds.
                    bool completed = asyncResult.AsyncWaitHandle.WaitOne(INVOKE_TIMEOUT_MS);

                    // After a timeout the delegate stays queued and may still run later on the UI
                    // thread. The caller just stops waiting for it.
                    if (!completed)
                    {
                        Helper.saveLog($"InvokeIfRequired timeout on {control?.GetType().Name ?? "null"} - possible deadlock avoided",
                            myClass.TypeExceptionless.LOG, null);
                        return;
                    }

                    // always call EndInvoke to avoid resource leak
                    try
                    {
                        // EndInvoke rethrows any exception the action raised on the UI thread.
                        // Those exceptions are caught by the handlers below.
                        control.EndInvoke(asyncResult);
                    }
                    catch (ObjectDisposedException)
                    {
                        // control disposed while waiting — ignore
                    }
                }
                else
                {
                    // already on UI thread - direct call
                    action();
                }
            }
            catch (ObjectDisposedException)
            {
                // race condition — control may dispose between check and action execution
            }
            catch (InvalidOperationException)
            {
                // control handle not created yet — skip
            }
            catch (Exception ex)
            {
                Helper.saveLog($"InvokeIfRequired error on {control?.GetType().Name ?? "null"}",
                    myClass.TypeExceptionless.EXCEPTION, ex);
            }
        }

        /// <summary>
        /// non-blocking async UI thread marshaling.
        /// fire-and-forget style — caller never waits.
        /// use this for purely cosmetic UI updates (logging, labels, etc.)
        /// where immediate UI thread execution is not required.
        /// </summary>
        public static void BeginInvokeIfRequired(this Control control, Action action)
        {
            if (control == null || control.IsDisposed)
            {
                return;
            }

            try
            {
                if (control.InvokeRequired)
                {
                    // The result is not awaited, so exceptions thrown by the action surface on the
                    // UI thread and not in this catch.
                    control.BeginInvoke(action);
                }
                else
                {
                    // When already on the UI thread, the action runs synchronously before the
                    // method returns.
                    action();
                }
            }
            catch (ObjectDisposedException)
            {
                // race condition — ignore
            }
            catch (InvalidOperationException)
            {
                // control handle not created yet — skip
            }
            catch (Exception ex)
            {
                Helper.saveLog($"BeginInvokeIfRequired error on {control?.GetType().Name ?? "null"}",
                    myClass.TypeExceptionless.EXCEPTION, ex);
            }
        }
    }
}
