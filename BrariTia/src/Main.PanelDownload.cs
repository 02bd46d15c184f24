/*
 * Shows installer progress and downloads the offline panel release. SetTextAutoInstaller appends
 * lines to tb_owinInstallStatus from any thread. downloadRelaseOffline is the shared download
 * step: callers first set up downloadRelease with its progress bar, start value and completion
 * callback, then call it. It checks that the release-info address answers, wraps the callback so
 * the new version is saved before the callback runs, and starts the download.
 * AutoChackAndDownloadOfflinePanel uses the settings and a server PanelVersion to decide whether
 * to install, start the server, report a new LAN IP or update the panel; AutoChackPrinterVersion
 * compares versions for the application itself.
 */
using System;
using System.Configuration.Assemblies;
using System.IO;
using System.Windows.Forms;
using BrariTia.Model;
using BrariTia.myClass;

namespace BrariTia
{
    public partial class Main : myClass.BaseForm
    {
        private void SetTextAutoInstaller(string txt)
        {
            // Off the UI thread, BeginInvoke queues the append and returns at once, so the line
            // may appear after the caller has moved on.
            if (tb_owinInstallStatus.InvokeRequired)
            {
                tb_owinInstallStatus.BeginInvoke((MethodInvoker)delegate ()
                {
                    tb_owinInstallStatus.Text += txt + Environment.NewLine;
                });
            }
            else
            {
                tb_owinInstallStatus.Text += txt + Environment.NewLine;
            }
        }

        private void downloadRelaseOffline(int version)
        {
            Helper.SafeExecuteAsync(async () => {
                try {
                    using (System.Net.Http.HttpClient client = new System.Net.Http.HttpClient())
                    {
                        client.Timeout = TimeSpan.FromSeconds(10);
                        var response = await client.GetAsync(Program.releaseInfo);
                        // Only a successful status code starts the download; the response body is
                        // not read here.
                        if (response != null && response.IsSuccessStatusCode)
                        {
                            SetTextAutoInstaller(brarifen.GlobalString.owin_start_downloading_release);
                            // The stored release version is set only when the download finishes,
                            // so a failed download is retried on the next check.
                            var onDone = downloadRelease.downloadActions;
                            // The captured onDone runs after the version is stored, so a callback
                            // that reads offline_secretary_release_version sees the new value.
                            downloadRelease.downloadActions = new myClass.DownloadFile.DownloadActions(() =>
                            {
                                Program.RnadSetting.offline_secretary_release_version = version;
                                if (onDone != null) onDone();
                            });
                            downloadRelease.startDownload(true);
                        }
                        else
                        {
                            SetTextAutoInstaller(brarifen.GlobalString.offline_secretary_not_downloaded);
                            this.InvokeIfRequired(new Action(() => { progressBar_autoInstallerOWINOfflineOrder.Visible = false; }));
                        }
                    }
                } catch {
                    // Any exception from the probe or from starting the download ends with the
                    // same message and hides the bar.
                    SetTextAutoInstaller(brarifen.GlobalString.offline_secretary_not_downloaded);
                    this.InvokeIfRequired(new Action(() => { progressBar_autoInstallerOWINOfflineOrder.Visible = false; }));
                }
            }, "downloadRelaseOffline");
        }

        /// <summary>
        /// Sets the progress bar directly, so it has to run on the UI thread;
        /// AutoChackAndDownloadOfflinePanel marshals it there when needed.
        /// </summary>
        private void AutoDownloadAndInstallSecretaryPanel(int version)
        {
            SetTextAutoInstaller(brarifen.GlobalString.owin_server_auto_update);
            progressBar_autoInstallerOWINOfflineOrder.Value = 0;

            if (downloadRelease == null)
            {
                downloadRelease = new myClass.DownloadFile(myClass.TypeDonwload.DIST);
            }
            downloadRelease.progressBar = progressBar_autoInstallerOWINOfflineOrder;
            downloadRelease.startProgressFrom = 0;
            downloadRelease.downloadActions = new myClass.DownloadFile.DownloadActions(() =>
            {
                SetTextAutoInstaller(brarifen.GlobalString.owin_download_completed_successfully);
                SetTextAutoInstaller(brarifen.GlobalString.owin_server_auto_update_completed);
                // Reads the setting after the wrapper in downloadRelaseOffline has stored it, so
                // the label shows the version that was just downloaded.
                lbl_textDistVersion.Text = brarifen.GlobalString.owin_dist_version + " " + Program.RnadSetting.offline_secretary_release_version.ToString();
                StartOWINServer();
            });

            this.downloadRelaseOffline(version);
        }
     
        private void AutoChackAndDownloadOfflinePanel(PanelVersion panelVersion)
        {
            if (isFormClosing || this.IsDisposed) return;

            // A machine that has never run the installer and has no server running gets the full
            // installer, and this pass skips the IP and version checks.
            if (!Program.RnadSetting.isFirstTimeAutoInstallerExecuted && !Program.RnadSetting.is_run_owin_server)
            {
                btn_autoInstallerOfflineOrder_Click(null, EventArgs.Empty);
                return;
            }
            else if (Program.RnadSetting.isFirstTimeAutoInstallerExecuted && !Program.RnadSetting.is_run_owin_server && Directory.Exists(Program.savedNuxtServer))
            {
                // The server is started only when the directory Program.savedNuxtServer exists.
                StartOWINServerWithRecovery();
            }

            Helper.RefreshFirstIP();

            if (!String.IsNullOrEmpty(firstIPFinded))
            {
                bool shouldCallLauncher = false;
                // The launcher is called only when the IP differs from the last one seen. For
                // example, on the first pass the stored null differs from the found IP, so the
                // launcher is called; later passes with the same IP skip it. The lock makes the
                // compare and set one step, so two concurrent checks cannot both call the
                // launcher.
                lock (_ipCheckLock)
                {
                    if (_lastKnownIP != firstIPFinded)
                    {
                        _lastKnownIP = firstIPFinded;
                        shouldCallLauncher = true;
                    }
                }
                if (shouldCallLauncher) rb_launcherCallerID_Click(null, EventArgs.Empty);
            }

            if (panelVersion != null)
            {
                // اگر نسخه فعلی با سرور یکسان بود، نصب مجدد انجام نمی‌شود
                if (panelVersion.offline_version != Program.RnadSetting.offline_secretary_release_version)
                {
                    // Any difference triggers a reinstall, including a server version lower than
                    // the stored one.
                    if (tb_owinInstallStatus.InvokeRequired)
                    {
                        tb_owinInstallStatus.BeginInvoke((MethodInvoker)delegate ()
                        {
                            AutoDownloadAndInstallSecretaryPanel(panelVersion.offline_version);
                        });
                    }
                    else
                    {
                        AutoDownloadAndInstallSecretaryPanel(panelVersion.offline_version);
                    }
                }
            }
        }

        private void AutoChackPrinterVersion(PanelVersion panelVersion)
        {
            if (panelVersion != null && !String.IsNullOrEmpty(panelVersion.printer_version) && Helper.IsValidVersionString(panelVersion.printer_version))
            {
                // The server version is stored even when no update follows. The update runs only
                // when the running ProductVersion is earlier than the server version.
                Program.RnadSetting.last_version_know_from_server = panelVersion.printer_version;
                if (Helper.version1BeforVersion2(Application.ProductVersion, Program.RnadSetting.last_version_know_from_server))
                {
                    updateIfAvaible(Program.RnadSetting.last_version_know_from_server);
                }
            }
        }
    }
}
