/*
 * Moves a ClickOnce-deployed copy of the app onto a Velopack install, once per machine profile.
 * CheckAndMigrateAsync returns early when a flag file exists or the process is not
 * network-deployed. Otherwise it opens a modal progress form while PerformMigrationAsync downloads
 * the setup executable to the temp folder, starts it, deletes ClickOnce folders, shortcuts and
 * uninstall registry entries, then writes the flag. Failures are logged to a temp file and
 * reported as false, so the caller keeps running the current version and the next launch tries
 * again.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Deployment.Application;
using Microsoft.Win32;
using BrariTia.myClass;

namespace BrariTia.myClass
{
    /// <summary>
    /// Detects ClickOnce installation,
    /// downloads new Velopack installer,
    /// runs the new Velopack installer,
    /// and removes old ClickOnce registry entries.
    /// </summary>
    public static class ClickOnceToVelopackMigrator
    {
        /// <summary>
        /// Only the existence of this file marks the migration done; its timestamp content is never
        /// read back.
        /// </summary>
        private static readonly string MigrationFlagPath = Path.Combine(Program.pathFile, "velopack_migration_complete.flag");
        /// <summary>
        /// The installer always lands at this fixed temp path, so each download attempt deletes and
        /// rewrites the same file.
        /// </summary>
        private static readonly string TempInstallerPath = Path.Combine(Path.GetTempPath(), "BrariTia-win-Setup.exe");
        private static readonly string MigrationLogPath = Path.Combine(Path.GetTempPath(), "BrariTia_Migration_Log.txt");

        /// <summary>
        /// Rebuilt on every read by appending a relative path straight onto Program.releaseInfo, so
        /// that value must end with a separator for the URL to be well formed.
        /// </summary>
        private static string VELOPACK_SETUP_URL => Program.releaseInfo + "releases/win/BrariTia-win-Setup.exe";

        private const string MIGRATION_COMPLETE_FLAG = "velopack_migration_complete.flag";
        /// <summary>
        /// Each attempt can spend up to one minute on WebClient and another on the HttpClient
        /// fallback, so three attempts plus two 3-second pauses take at most roughly 6 minutes 6
        /// seconds.
        /// </summary>
        private const int MAX_DOWNLOAD_RETRIES = 3;
        private const int DOWNLOAD_TIMEOUT_MINUTES = 1;
        private const int RETRY_DELAY_SECONDS = 3;

        /// <summary>
        /// Check if ClickOnce installation exists and migrate to Velopack.
        /// Returns true if migration was performed (app should close).
        /// </summary>
        public static async Task<bool> CheckAndMigrateAsync()
        {
            try
            {
                // Returns true only when the installer was started and cleanup ran, telling the
                // caller to close; every other path, including any exception, returns false.
                Log($"CheckAndMigrateAsync started. ExePath={Application.ExecutablePath}");

                bool migrationComplete = IsMigrationComplete();
                Log($"IsMigrationComplete={migrationComplete}, FlagPath={MigrationFlagPath}");
                if (migrationComplete)
                {
                    return false;
                }

                bool fromClickOnce = IsRunningFromClickOnce();
                // This result only feeds the log line below and does not change which branch is
                // taken.
                bool fromVelopack = IsRunningFromVelopack();
                Log($"IsRunningFromClickOnce={fromClickOnce}, IsRunningFromVelopack={fromVelopack}");

                // A launch that is not network-deployed returns without writing the flag, so the
                // check repeats on every start.
                if (!fromClickOnce) return false;

                Log($"Starting migration form. SetupURL={VELOPACK_SETUP_URL}");
                return await ShowMigrationFormAsync();
            }
            catch (Exception ex)
            {
                Log($"Migration check failed: {ex.Message}\nStackTrace: {ex.StackTrace}");
                return false;
            }
        }

        private static bool IsRunningFromClickOnce()
        {
            // Any exception from the deployment API is treated as not ClickOnce.
            try { return ApplicationDeployment.IsNetworkDeployed; }
            catch { return false; }
        }

        private static bool IsRunningFromVelopack()
        {
            try
            {
                string exePath = Application.ExecutablePath;
                string localAppData = Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                    "BrariTia");
                // Case-insensitive prefix test, e.g. an exe under LocalAppData\BrariTia\current
                // matches.
                return exePath.StartsWith(localAppData, StringComparison.OrdinalIgnoreCase);
            }
            catch { return false; }
        }

        private static bool IsMigrationComplete()
        {
            return File.Exists(MigrationFlagPath);
        }

        private static void SetMigrationComplete()
        {
            try
            {
                // The directory is created first because Program.pathFile may not exist yet; if
                // writing fails the error is swallowed and migration will run again next launch.
                Directory.CreateDirectory(Path.GetDirectoryName(MigrationFlagPath));
                File.WriteAllText(MigrationFlagPath, DateTime.Now.ToString("O"));
            }
            catch { /* Best effort */ }
        }

        private static async Task<bool> ShowMigrationFormAsync()
        {
            // The migration task is started before ShowDialog, whose modal loop keeps pumping
            // messages so continuations posted to the UI thread can update the form; the task's
            // result is awaited only after the dialog closes.
            using (var form = new MigrationProgressForm())
            {
                var task = PerformMigrationAsync(form);
                form.ShowDialog();
                return await task;
            }
        }

        private static async Task<bool> PerformMigrationAsync(MigrationProgressForm form)
        {
            try
            {
                Log($"PerformMigration: Starting download. URL={VELOPACK_SETUP_URL}");
                form.UpdateStatus("در حال دریافت نسخه جدید...");
                // Progress runs 10 before download, 10–70 during it, then 70, 80, 90 and 100 as
                // later steps finish.
                form.SetProgress(10);

                bool downloaded = await DownloadSetupWithRetryAsync(form);
                Log($"PerformMigration: Download result={downloaded}");
                if (!downloaded)
                {
                    form.ShowRetryOrContinue("دریافت به‌روزرسانی با مشکل مواجه شد.\n\nبرنامه با نسخه فعلی ادامه می‌دهد.\nبه‌روزرسانی در اجرای بعدی مجدداً تلاش می‌شود.");
                    return false;
                }

                form.SetProgress(70);
                form.UpdateStatus("در حال آماده‌سازی...");

                await Task.Delay(300);

                form.SetProgress(80);
                form.UpdateStatus("در حال نصب نسخه جدید...");

                form.SetProgress(90);
                // Only starts the installer process and does not wait for it, so success means the
                // process launched, not that installation finished.
                bool success = RunVelopackSetup();
                Log($"PerformMigration: RunVelopackSetup result={success}");
                if (!success)
                {
                    form.ShowRetryOrContinue("نصب نسخه جدید با مشکل مواجه شد.\n\nبرنامه با نسخه فعلی ادامه می‌دهد.\nلطفاً با پشتیبانی تماس بگیرید.");
                    return false;
                }

                // The ClickOnce install is removed only once the new installer runs, so a failed start leaves the current version whole.
                UninstallClickOnceSilent();
                Log("PerformMigration: ClickOnce uninstall done");

                form.UpdateStatus("نصب در حال انجام است...\nبرنامه به زودی اجرا می‌شود.");
                form.SetProgress(100);
                // The flag is written after cleanup, so later launches skip migration even if the
                // installer itself later fails.
                SetMigrationComplete();
                Log("PerformMigration: Migration complete, flag set");

                // Keeps the final status visible for 1.5 seconds before closing the form and
                // returning true.
                await Task.Delay(1500);
                form.SafeClose();

                return true;
            }
            catch (Exception ex)
            {
                Log($"Migration failed: {ex.Message}");
                form.ShowRetryOrContinue("خطا در فرآیند به‌روزرسانی.\n\nبرنامه با نسخه فعلی ادامه می‌دهد.");
                return false;
            }
        }

        /// <summary>
        /// Download Velopack installer with retry logic.
        /// Max 3 attempts with 1-min timeout + 3-sec delay between retries.
        /// </summary>
        private static async Task<bool> DownloadSetupWithRetryAsync(MigrationProgressForm form)
        {
            // Attempt 1 starts at once; attempts 2 and 3 first show "2 of 3" or "3 of 3" and wait
            // 3 seconds.
            int attempt = 1;

            while (attempt <= MAX_DOWNLOAD_RETRIES)
            {
                try
                {
                    if (attempt > 1)
                    {
                        form.UpdateStatus($"تلاش مجدد ({attempt} از {MAX_DOWNLOAD_RETRIES})...");
                        await Task.Delay(RETRY_DELAY_SECONDS * 1000);
                    }

                    bool success = await DownloadSetupAsync(form);
                    if (success)
                    {
                        var fileInfo = new FileInfo(TempInstallerPath);
                        // A file of 1 MiB (1,048,576 bytes) or less counts as a failed attempt,
                        // and the loop tries again.
                        if (fileInfo.Exists && fileInfo.Length > 1024 * 1024)
                            return true;
                    }
                }
                catch (Exception ex)
                {
                    Log($"Download attempt {attempt} failed: {ex.Message}");
                }

                attempt++;
            }

            return false;
        }

        /// <summary>
        /// Download Velopack installer from the release server.
        /// Uses WebClient with event-based progress.
        /// </summary>
        private static async Task<bool> DownloadSetupAsync(MigrationProgressForm form)
        {
            try
            {
                // Removing any earlier file keeps a stale or partial installer from passing the
                // existence check below.
                if (File.Exists(TempInstallerPath))
                    File.Delete(TempInstallerPath);

                // Method 1: WebClient with events
                using (var client = new WebClient())
                {
                    client.DownloadProgressChanged += (s, e) =>
                    {
                        // Maps WebClient's 0–100 percent into the 10–70 band: 50 percent gives 10
                        // + 30 = 40, and 100 percent gives 70.
                        int p = 10 + (int)(e.ProgressPercentage * 0.6);
                        form.SetProgress(p);
                        double mb = e.BytesReceived / (1024.0 * 1024.0);
                        double totalMb = e.TotalBytesToReceive / (1024.0 * 1024.0);
                        form.UpdateStatus($"در حال دریافت... ({mb:F1} / {totalMb:F1} MB)");
                    };

                    var downloadTask = client.DownloadFileTaskAsync(new Uri(VELOPACK_SETUP_URL), TempInstallerPath);
                    var timeoutTask = Task.Delay(TimeSpan.FromMinutes(DOWNLOAD_TIMEOUT_MINUTES));

                    // The one-minute limit covers the whole download, not idle time; on timeout
                    // the request is cancelled and the thrown TimeoutException sends control to
                    // the HttpClient fallback.
                    if (await Task.WhenAny(downloadTask, timeoutTask) == timeoutTask)
                    {
                        client.CancelAsync();
                        throw new TimeoutException("Download timed out");
                    }

                    // Awaited again so a faulted download rethrows here and also reaches the
                    // fallback.
                    await downloadTask;
                }

                // Only existence is checked here; the size check is left to
                // DownloadSetupWithRetryAsync.
                return File.Exists(TempInstallerPath);
            }
            catch (Exception ex)
            {
                Log($"WebClient download failed: {ex.Message}");

                // Fallback: HttpClient
                try
                {
                    using (var client = new HttpClient())
                    {
                        // HttpClient's timeout covers reading the full response body, so the
                        // fallback is also limited to one minute.
                        client.Timeout = TimeSpan.FromMinutes(DOWNLOAD_TIMEOUT_MINUTES);
                        form.UpdateStatus("در حال دریافت (روش جایگزین)...");

                        var response = await client.GetAsync(VELOPACK_SETUP_URL);
                        // A non-success status throws, which is caught below and turns this
                        // attempt into false.
                        response.EnsureSuccessStatusCode();

                        // FileMode.Create truncates any partial file left by the WebClient
                        // attempt.
                        using (var fileStream = new FileStream(TempInstallerPath, FileMode.Create))
                        {
                            await response.Content.CopyToAsync(fileStream);
                        }
                    }

                    return File.Exists(TempInstallerPath);
                }
                catch (Exception ex2)
                {
                    Log($"HttpClient download also failed: {ex2.Message}");
                    return false;
                }
            }
        }

        /// <summary>
        /// Runs folders, then shortcuts, then registry; each helper catches its own errors, so one
        /// failing step does not stop the others.
        /// </summary>
        private static void UninstallClickOnceSilent()
        {
            try
            {
                TryCleanClickOnceAppsFolder();
                TryCleanClickOnceShortcuts();
                TryCleanClickOnceRegistry();
            }
            catch
            {
                /* Best effort cleanup */
            }
        }

        private static void TryCleanClickOnceAppsFolder()
        {
            try
            {
                string appsDir = Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                    "Apps", "2.0");

                if (Directory.Exists(appsDir))
                {
                    // Matching uses the whole lowercased path, so every descendant of a matching
                    // folder also matches; once the parent is deleted, those later deletes throw
                    // and the inner catch ignores them.
                    var dirs = Directory.GetDirectories(appsDir, "*", SearchOption.AllDirectories);
                    foreach (var dir in dirs)
                    {
                        if (dir.ToLower().Contains("braritia") || dir.ToLower().Contains("galvolin"))
                        {
                            try { Directory.Delete(dir, true); }
                            catch { }
                        }
                    }
                }
            }
            catch { }
        }

        private static void TryCleanClickOnceShortcuts()
        {
            try
            {
                // Each folder is searched recursively for ClickOnce application references whose
                // path mentions either name, in any letter case.
                string[] searchDirs = new string[]
                {
                    Environment.GetFolderPath(Environment.SpecialFolder.StartMenu),
                    Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                    Environment.GetFolderPath(Environment.SpecialFolder.Programs)
                };

                foreach (var dir in searchDirs)
                {
                    if (!Directory.Exists(dir)) continue;

                    // Remove .appref-ms files
                    var files = Directory.GetFiles(dir, "*.appref-ms", SearchOption.AllDirectories);
                    foreach (var f in files)
                    {
                        if (f.ToLower().Contains("braritia") || f.ToLower().Contains("galvolin"))
                        {
                            try { File.Delete(f); } catch { }
                        }
                    }

                    // Remove empty ClickOnce subfolders
                    var subDirs = Directory.GetDirectories(dir, "*", SearchOption.AllDirectories);
                    foreach (var sub in subDirs)
                    {
                        if (sub.ToLower().Contains("braritia") || sub.ToLower().Contains("galvolin"))
                        {
                            // Only folders with no files directly inside are removed; the
                            // non-recursive delete also throws when subfolders remain, and that is
                            // ignored.
                            if (Directory.Exists(sub) && Directory.GetFiles(sub).Length == 0)
                            {
                                try { Directory.Delete(sub); } catch { }
                            }
                        }
                    }
                }
            }
            catch { }
        }

        private static void TryCleanClickOnceRegistry()
        {
            try
            {
                // Opened writable because matching entries are deleted through this parent key; a
                // missing key yields null and nothing is done.
                using (var key = Registry.CurrentUser.OpenSubKey(
                    @"Software\Microsoft\Windows\CurrentVersion\Uninstall", true))
                {
                    if (key != null)
                    {
                        var subKeys = key.GetSubKeyNames();
                        foreach (var subKeyName in subKeys)
                        {
                            try
                            {
                                using (var subKey = key.OpenSubKey(subKeyName))
                                {
                                    // Null-conditionals cover a subkey that vanished or has no
                                    // DisplayName value; unlike the folder checks, this Contains
                                    // match is case-sensitive.
                                    var displayName = subKey?.GetValue("DisplayName")?.ToString();
                                    if (displayName != null &&
                                        (displayName.Contains("BrariTia") || displayName.Contains("Galvolin")))
                                    {
                                        // Passing false means an already-missing subkey does not
                                        // throw.
                                        key.DeleteSubKeyTree(subKeyName, false);
                                    }
                                }
                            }
                            catch { }
                        }
                    }
                }
            }
            catch { }
        }

        private static bool RunVelopackSetup()
        {
            try
            {
                if (!File.Exists(TempInstallerPath)) return false;

                // UseShellExecute lets the shell start the downloaded executable as a separate
                // process that outlives this app.
                var psi = new System.Diagnostics.ProcessStartInfo
                {
                    FileName = TempInstallerPath,
                    UseShellExecute = true
                };

                System.Diagnostics.Process.Start(psi);
                return true;
            }
            catch
            {
                return false;
            }
        }

        private static void Log(string message)
        {
            try
            {
                // Each line gets a local timestamp; write errors are ignored so logging can never
                // break the migration flow.
                File.AppendAllText(MigrationLogPath, $"{DateTime.Now:yyyy-MM-dd HH:mm:ss} - {message}\n");
            }
            catch { }
        }
    }
}
