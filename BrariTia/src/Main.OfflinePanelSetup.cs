/*
 * Prepares Windows networking so the local and offline servers can be reached, and drives the
 * one-click installer that depends on it. The setup methods send netsh, sc and timezone commands
 * through a GalvolinHelper in a fixed order. Every rule, proxy and URL reservation is deleted
 * before it is added again, and the applied ports are recorded in the *_old settings so the next
 * run deletes the right reservation. btn_autoInstallerOfflineOrder_Click runs
 * prepareNetSharingOfflinePanel with one retry. Only on success does it hand over to
 * InstallingAfterOkHostName, which continues the same progress bar from 20 and starts the download
 * whose callback starts the server.
 */
using System;
using System.Collections.Concurrent;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using BrariTia.Model;
using BrariTia.myClass;

namespace BrariTia
{
    public partial class Main : myClass.BaseForm
    {
        /// <summary>
        /// Reopens the firewall and the HTTP URL reservation for local_server_port only. It returns
        /// true only when the inbound rule, the outbound rule and the reservation all succeed; the
        /// results of the delete commands are ignored.
        /// </summary>
        private async Task<bool> setNetSharingLocalServer()
        {
            SetTextAutoInstaller(brarifen.GlobalString.owin_open_access_from_other_pc);
            String commandShell = "advfirewall firewall delete rule name=\"Galvolin LocalServer In\"";
            GalvolinHelper helper = new myClass.GalvolinHelper();
            await helper.SetNETSHAsync(commandShell);
            // These delete names match the add rules below, so the rules for the old port are removed.
            String commandShell1 = "advfirewall firewall delete rule name=\"Galvolin LocalServer Out\"";
            await helper.SetNETSHAsync(commandShell1);

            // with specifying local server port
            String commandShell2 = "advfirewall firewall add rule name=\"Galvolin LocalServer In\" dir=in action=allow protocol=TCP localport=" + Program.RnadSetting.local_server_port;
            // netsh add rule does not replace a rule with the same name, so without the deletes
            // above each run would add another copy of the rule.
            ResFromHelper firewallInResult = await helper.SetNETSHAsync(commandShell2);
            String commandShell3 = "advfirewall firewall add rule name=\"Galvolin LocalServer Out\" dir=out action=allow protocol=TCP localport=" + Program.RnadSetting.local_server_port;
            ResFromHelper firewallOutResult = await helper.SetNETSHAsync(commandShell3);
            // Only the inbound result chooses the message shown here; the outbound result counts
            // only in the final return value.
            if (firewallInResult.status)
            {
                SetTextAutoInstaller(brarifen.GlobalString.owin_open_firewall_is_ok);
            }
            else
            {
                SetTextAutoInstaller(brarifen.GlobalString.owin_problem_firewall);
            }

            String commandShell4 = "http delete urlacl url=http://+:" + Program.RnadSetting.local_server_port_old + "/";
            await helper.SetNETSHAsync(commandShell4);

            String commandShell5 = "http add urlacl url=http://+:" + Program.RnadSetting.local_server_port + "/ user=EVERYONE";
            ResFromHelper urlACLResult = await helper.SetNETSHAsync(commandShell5);
            if (urlACLResult.status)
            {
                SetTextAutoInstaller(brarifen.GlobalString.owin_open_access_from_other_pc);
                // The old port moves forward only when the reservation succeeds, so after a failed
                // run the next run still deletes the previous reservation.
                Program.RnadSetting.local_server_port_old = Program.RnadSetting.local_server_port;
            }
            else
            {
                SetTextAutoInstaller(brarifen.GlobalString.owin_problem_open_access_from_other_pc);
            }
            if (firewallInResult.status && firewallOutResult.status && urlACLResult.status)
            {
                SetTextAutoInstaller(brarifen.GlobalString.owin_server_is_run);
                return true;
            }
            else
            {
                SetTextAutoInstaller(brarifen.GlobalString.owin_server_is_not_run);
                return false;
            }
        }

        // با دسترسی ادمین اجرا می شود چون ما داریم سرور های لوکال را به فایروال و host اضافه می کنیم
        private async Task<bool> prepareNetSharingOfflinePanel(System.Windows.Forms.ProgressBar pb = null)
        {
            // Progress on pb climbs from 0 to 20, which leaves 20 onwards for the download. Only
            // the port proxy, the LocalInfo firewall pair and the reservation for
            // local_server_port decide the return value. The hosts entry, the offline-server
            // firewall rules, the ping rule and the offline-port reservation are reported or
            // ignored, but they never make the method return false.
            Helper.SetProgressView(0, pb);
            string ipAddress = "127.65.43.65";
            // A hosts-file style line: the address, one space, then the name local_ followed by
            // the domain setting.
            string hostName = ipAddress + " " + "local_" + Program.RnadSetting.domain;

            GalvolinHelper helper = new myClass.GalvolinHelper();
            // Stops W3SVC (the IIS web service) now, then sets its start type to disabled so it
            // stays off after a reboot. Neither result is checked.
            await helper.SetCommandAsync("net", "stop W3SVC");
            SetTextAutoInstaller(brarifen.GlobalString.owin_iis_stop);
            Helper.SetProgressView(2, pb);
            await helper.SetCommandAsync("sc", "config W3SVC start= disabled");
            SetTextAutoInstaller(brarifen.GlobalString.owin_iis_disable);

            // اطمینان از تنظیم زمان سیستم بر روی ویندوز سرور
            await helper.SetTimezoneAsync("Iran Standard Time");
            Helper.SetProgressView(3, pb);

            Helper.SetProgressView(5, pb);

            ResFromHelper hostNameResult = await helper.SetHostNameAsync(hostName);
            if (hostNameResult.status)
            {
                SetTextAutoInstaller(brarifen.GlobalString.owin_host_addressing_done);
            }
            else
            {
                // On failure, the exact entry text is written to the status log ahead of the
                // support message.
                SetTextAutoInstaller(hostName);
                SetTextAutoInstaller(brarifen.GlobalString.owin_problem_addressing_hosts_call_support);
            }

            // یک پروکسی شبکه مدیریت کنید که به ما امکان می دهد سرویس هایی را که خارج از سیستم هستند مستقیما
            // نمایان کنیم
            String commandShell6 = "interface portproxy delete v4tov4 listenport=80 listenaddress=127.65.43.65";
            // Clears any earlier proxy on the same address and port 80, so the add below starts
            // from no mapping.
            await helper.SetNETSHAsync(commandShell6);

            String commandShell7 = "interface portproxy add v4tov4 listenport=80 listenaddress=" + ipAddress + " connectport=" + Program.RnadSetting.local_server_offline_port + " connectaddress=127.0.0.1";
            ResFromHelper portProxyResult = await helper.SetNETSHAsync(commandShell7);
            if (portProxyResult.status)
            {
                SetTextAutoInstaller(brarifen.GlobalString.owin_proxy_has_been_set);
            }
            else
            {
                SetTextAutoInstaller(brarifen.GlobalString.owin_problem_in_set_proxy);
            }
            Helper.SetProgressView(7, pb);

            // برداشتن اجازه دیوار حفاظتی
            String commandShell8 = "advfirewall firewall delete rule name=\"Galvolin Offline Server In\"";
            await helper.SetNETSHAsync(commandShell8);
            String commandShell9 = "advfirewall firewall delete rule name=\"Galvolin Offline Server Out\"";
            await helper.SetNETSHAsync(commandShell9);
            Helper.SetProgressView(8, pb);

            // with specifying local server port
            String commandShell10 = "advfirewall firewall add rule name=\"Galvolin Offline Server In\" dir=in action=allow protocol=TCP localport=" + Program.RnadSetting.local_server_offline_port;
            // The results of both offline-server add commands are discarded, so a failure here
            // shows no message and does not change the return value.
            await helper.SetNETSHAsync(commandShell10);
            String commandShell11 = "advfirewall firewall add rule name=\"Galvolin Offline Server Out\" dir=out action=allow protocol=TCP localport=" + Program.RnadSetting.local_server_offline_port;
            await helper.SetNETSHAsync(commandShell11);

            Helper.SetProgressView(10, pb);
            // برداشتن اجازه دیوار حفاظتی
            String commandShell12 = "advfirewall firewall delete rule name=\"Galvolin LocalInfo Server In\"";
            await helper.SetNETSHAsync(commandShell12);
            Helper.SetProgressView(12, pb);
            String commandShell13 = "advfirewall firewall delete rule name=\"Galvolin LocalInfo Server Out\"";
            await helper.SetNETSHAsync(commandShell13);

            // به اپ اجازه عبور از فایروال داده میشه
            // with specifying local server port
            String commandShell14 = "advfirewall firewall add rule name=\"Galvolin LocalInfo Server In\" dir=in action=allow protocol=TCP localport=" + Program.RnadSetting.local_server_port;
            // Uses the same port as setNetSharingLocalServer but under the "LocalInfo" rule names,
            // so the two methods manage separate pairs of rules.
            ResFromHelper firewallInResult = await helper.SetNETSHAsync(commandShell14);
            Helper.SetProgressView(14, pb);
            String commandShell15 = "advfirewall firewall add rule name=\"Galvolin LocalInfo Server Out\" dir=out action=allow protocol=TCP localport=" + Program.RnadSetting.local_server_port;
            ResFromHelper firewallOutResult = await helper.SetNETSHAsync(commandShell15);
            if (firewallInResult.status)
            {
                SetTextAutoInstaller(brarifen.GlobalString.owin_open_firewall_is_ok);
            }
            else
            {
                SetTextAutoInstaller(brarifen.GlobalString.owin_problem_firewall);
            }

            // به ICMPدسترسی جهت ping داده میشه
            String commandShell16 = "advfirewall firewall delete rule name=\"Galvolin ICMP Allow Ping\"";
            await helper.SetNETSHAsync(commandShell16);
            // Allows inbound ICMPv4 type 8 (echo request) with any code. This result affects only
            // the message, not the return value.
            String commandShell17 = "advfirewall firewall add rule name=\"Galvolin ICMP Allow Ping\" protocol=icmpv4:8,any dir=in action=allow";
            ResFromHelper firewallPingResult = await helper.SetNETSHAsync(commandShell17);
            if (firewallPingResult.status)
            {
                SetTextAutoInstaller(brarifen.GlobalString.owin_icmp_firewall_is_ok);
            }
            else
            {
                SetTextAutoInstaller(brarifen.GlobalString.owin_problem_icmp_firewall);
            }

            Helper.SetProgressView(15, pb);
            // Offline-port reservation: delete the old one and add the current one. The result of
            // the add is not kept.
            String commandShell18 = "http delete urlacl url=http://+:" + Program.RnadSetting.local_server_offline_port_old + "/";
            await helper.SetNETSHAsync(commandShell18);
            String commandShell19 = "http add urlacl url=http://+:" + Program.RnadSetting.local_server_offline_port + "/ user=EVERYONE";
            await helper.SetNETSHAsync(commandShell19);

            Helper.SetProgressView(16, pb);
            // When the old and new ports are equal, this delete clears the existing reservation,
            // so the add below does not fail because the URL is already reserved.
            String commandShell20 = "http delete urlacl url=http://+:" + Program.RnadSetting.local_server_port_old + "/";
            await helper.SetNETSHAsync(commandShell20);

            Helper.SetProgressView(18, pb);
            String commandShell21 = "http add urlacl url=http://+:" + Program.RnadSetting.local_server_port + "/ user=EVERYONE";
            ResFromHelper urlACLResult = await helper.SetNETSHAsync(commandShell21);
            if (urlACLResult.status)
            {
                SetTextAutoInstaller(brarifen.GlobalString.owin_open_access_from_other_pc);
                Program.RnadSetting.local_server_port_old = Program.RnadSetting.local_server_port;
            }
            else
            {
                SetTextAutoInstaller(brarifen.GlobalString.owin_problem_open_access_from_other_pc);
            }
            // Unlike local_server_port_old, the offline old port moves forward whether or not the
            // add above succeeded.
            Program.RnadSetting.local_server_offline_port_old = Program.RnadSetting.local_server_offline_port;

            Helper.SetProgressView(20, pb);
            if (portProxyResult.status && firewallInResult.status && firewallOutResult.status && urlACLResult.status)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Second stage after a successful network setup. It reuses downloadRelease, creating it
        /// only when it is null, and continues the progress bar from 20 where
        /// prepareNetSharingOfflinePanel stopped. The completion callback starts the server and
        /// marks the first install as done.
        /// </summary>
        private void InstallingAfterOkHostName()
        {
            Helper.SetProgressView(20, progressBar_autoInstallerOWINOfflineOrder);
            if (downloadRelease == null)
            {
                downloadRelease = new myClass.DownloadFile(myClass.TypeDonwload.DIST);
            }
            downloadRelease.progressBar = progressBar_autoInstallerOWINOfflineOrder;
            downloadRelease.startProgressFrom = 20;
            downloadRelease.downloadActions = new myClass.DownloadFile.DownloadActions(() =>
            {
                // The callback runs when the download finishes, which may be after the form has
                // started closing; in that case it returns before touching any controls.
                if (isFormClosing || this.IsDisposed) return;
                SetTextAutoInstaller(brarifen.GlobalString.owin_download_completed_successfully);
                if (StartOWINServer())
                    SetTextAutoInstaller(brarifen.GlobalString.owin_server_is_running);
                SetTextAutoInstaller(brarifen.GlobalString.owin_automatic_update_offline_panel_enabled);
                SetTextAutoInstaller(brarifen.GlobalString.owin_installation_completed_successfully);
                // With this flag set, AutoChackAndDownloadOfflinePanel no longer launches the
                // installer on later checks.
                Program.RnadSetting.isFirstTimeAutoInstallerExecuted = true;
                Helper.RefreshFirstIP();
                if (!String.IsNullOrEmpty(firstIPFinded)) rb_launcherCallerID_Click(null, EventArgs.Empty);
            });
            // Passes the version already stored, so a completed download writes the same number
            // back into the setting.
            this.downloadRelaseOffline(Program.RnadSetting.offline_secretary_release_version);
        }

        private void btn_autoInstallerOfflineOrder_Click(object sender, EventArgs e)
        {
            Helper.SafeExecuteAsync(async () => {
                // جلوگیری از اجرای همزمان (چند بار تنظیمات و دانلود همزمان)
                lock (_autoInstallerLock)
                {
                    // A second click returns here before the try block, so its finally does not
                    // clear the flag that belongs to the install still running.
                    if (_isAutoInstallerInProgress) return;
                    _isAutoInstallerInProgress = true;
                }

                bool isOk = false;
                try
                {
                    this.InvokeIfRequired(new Action(() => {
                        progressBar_autoInstallerOWINOfflineOrder.Visible = true;
                        tb_owinInstallStatus.Text = brarifen.GlobalString.owin_awaiting_approval_installation + Environment.NewLine;
                    }));

                    // A fresh DownloadFile replaces any earlier one and drops its old callback;
                    // InstallingAfterOkHostName then reuses this instance instead of creating
                    // another.
                    downloadRelease = new myClass.DownloadFile(myClass.TypeDonwload.DIST);

                    const int maxAttempts = 2;
                    // Up to two attempts, with a 2-second pause before the second. A false result
                    // without an exception also retries: false then true goes on to install, and
                    // false twice ends with the failure message after the loop.
                    for (int attempt = 1; attempt <= maxAttempts; attempt++)
                    {
                        if (attempt > 1)
                        {
                            SetTextAutoInstaller(string.Format("تلاش {0} از {1}...", attempt, maxAttempts));
                            await Task.Delay(2000);
                        }
                        try
                        {
                            using (var cts = new System.Threading.CancellationTokenSource(TimeSpan.FromMinutes(5)))
                            {
                                isOk = await prepareNetSharingOfflinePanel(progressBar_autoInstallerOWINOfflineOrder);
                            }
                            if (isOk) break;
                        }
                        catch (System.Threading.Tasks.TaskCanceledException)
                        {
                            SetTextAutoInstaller(string.Format("تلاش {0} ناموفق بود (timeout).", attempt));
                            // On the last attempt an exception ends the run here. The finally
                            // block still clears the flag and hides the progress bar.
                            if (attempt == maxAttempts)
                            {
                                SetTextAutoInstaller("نصب ناموفق بود. لطفاً دوباره تلاش کنید یا با پشتیبانی تماس بگیرید.");
                                return;
                            }
                        }
                        catch (Exception exAttempt)
                        {
                            SetTextAutoInstaller(string.Format("خطا در تلاش {0}: {1}", attempt, exAttempt.Message));
                            Helper.saveLog(string.Format("btn_autoInstallerOfflineOrder_Click attempt {0} failed", attempt), TypeExceptionless.EXCEPTION, exAttempt);
                            if (attempt == maxAttempts)
                            {
                                SetTextAutoInstaller("نصب ناموفق بود. لطفاً مشکل را بررسی کنید و دوباره تلاش کنید.");
                                return;
                            }
                        }
                    }
                    if (isOk)
                    {
                        InstallingAfterOkHostName();
                    }
                    else
                    {
                        SetTextAutoInstaller("نصب ناموفق بود. دفعه بعد که برنامه را باز کنید، دوباره تلاش می\u200Cشود.");
                    }
                }
                finally
                {
                    lock (_autoInstallerLock) { _isAutoInstallerInProgress = false; }
                    // اگر خطا باشد، نوار پیشرفت دوباره مخفی می‌شود که ظاهر خالی نباشد
                    if (!isOk)
                    {
                        this.InvokeIfRequired(new Action(() => { progressBar_autoInstallerOWINOfflineOrder.Visible = false; }));
                    }
                }
            }, "btn_autoInstallerOfflineOrder_Click");
        }

        private void btn_runOWINServer_Click(object sender, EventArgs e)
        {
            // Chooses between start and stop from the stored is_run_owin_server flag, not from a
            // check of the server itself.
            if (!Program.RnadSetting.is_run_owin_server)
            {
                StartOWINServerWithRecovery();
            }
            else
            {
                StopOWINServer();
            }

        }

        private void btn_openBrowserOfflinePanel_Click(object sender, EventArgs e)
        {
            openBrowserLocalPanel();
        }
    }
}
