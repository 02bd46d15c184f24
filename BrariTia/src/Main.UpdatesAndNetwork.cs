/*
 * Handles the main form's logo selection, update checks and restart, automatic DNS cycling with a
 * step-driven network status panel, online/offline switching, and LAN discovery of other instances
 * that share caller ID and printer addresses. setAutoDnsAsync walks Program.allDns starting from
 * Program.indexOfDnsList and applies each entry through GalvolinHelper. After each successful
 * change it calls checkAllNet, which runs checkDnsConnectionToUrl for every entry in urlChecks.
 * When the release URL is reachable, updateIfAvaible runs and can lead through NeedUpdate to step
 * 4. setStepCheckInternet maps an integer step to the panel's control visibility and records it in
 * _currentCheckInternetStep, which the retry button reads. Caller ID discovery fills
 * listBox_allLanIps, POSTs this machine's status to each IP and merges each reply, with
 * isSetAutoDnsRunning, cancelAutoDns and _isCallerIdOperationInProgress guarding against
 * overlapping runs.
 */
using Exceptionless;
using BrariTia.myClass;
using brarifen;
using brarifen.Properties;
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Management;
using System.Media;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using SocketIOClient;
using Velopack;
using Image = System.Drawing.Image;



namespace BrariTia
{
    public partial class Main : BaseForm, CallerIdRes, OfflineOrderInterFace
    {

        #region glass_coffe_printer_as_kitchen_printer

        /// <summary>
        /// Lets the user pick a logo. The file is rejected with the same warning when it is too
        /// large on disk, too large in pixels, or cannot be loaded. On success the image is saved
        /// under Program.pathFile/Program.imagePath with its original file name, its path goes into
        /// logoImageFilePath, it is shown in pb_logo and it is stored as base64. The accepted Image
        /// is not disposed here because pb_logo keeps it.
        /// </summary>
        private async Task selectImagefromPCAsync()
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = "Image Files(*.jpg; *.jpeg; *.png;) | *.jpg; *.jpeg; *.png;";

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string selectedImagePath = openFileDialog.FileName;
                    FileInfo fileInfo = new FileInfo(selectedImagePath);

                    // بررسی حجم اولیه فایل
                    if (fileInfo.Length > 100 * 1024)  // 100 کیلوبایت
                    {
                        MessageBox.Show(GlobalString.des_image_too_large, GlobalString.image_to_large, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // بارگذاری و بررسی ابعاد تصویر با مدیریت منابع
                    Image image = null;
                    try
                    {
                        // استفاده از MemoryStream برای جلوگیری از قفل شدن فایل
                        image = Image.FromStream(new MemoryStream(File.ReadAllBytes(selectedImagePath)));
                        // Both sides are bounded separately: 4000x3000 passes, while 4001x10
                        // fails. The image is disposed before returning because it will not be
                        // kept.
                        if (image.Width > 4000 || image.Height > 4000)
                        {
                            image.Dispose();
                            MessageBox.Show(GlobalString.des_image_too_large, GlobalString.image_to_large, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }
                    catch (OutOfMemoryException)
                    {
                        // This branch shows the same size warning as the general catch below, but
                        // only the general catch logs the exception.
                        image?.Dispose();
                        MessageBox.Show(GlobalString.des_image_too_large, GlobalString.image_to_large, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    catch (Exception ex)
                    {
                        image?.Dispose();
                        Helper.saveLog("selectImagefromPCAsync - Failed to load image", TypeExceptionless.EXCEPTION, ex);
                        MessageBox.Show(GlobalString.des_image_too_large, GlobalString.image_to_large, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // ذخیره تصویر
                    string uploadfile = Path.Combine(Program.pathFile, Program.imagePath, fileInfo.Name);
                    // saveImage returns the path it actually wrote, or null. The returned value
                    // replaces uploadfile, so the setting stores whatever path the helper chose.
                    uploadfile = Helper.saveImage(image, uploadfile);
                    if (uploadfile != null)
                    {
                        Program.TelnetecSetting.logoImageFilePath = uploadfile;
                        // The old image is taken before the swap and disposed only after pb_logo
                        // points at the new one, so the control is never left holding a disposed
                        // image.
                        Image oldImage = pb_logo.Image;  // ذخیره قبلی
                        pb_logo.Image = image;
                        oldImage?.Dispose();  // آزاد کردن تصویر قبلی
                        // The same Image instance is both displayed and serialized. It stays
                        // undisposed because pb_logo now owns it.
                        await Helper.saveImageAsBase64Async(image);
                    }
                    else
                    {
                        image?.Dispose();
                    }
                }
            }
        }


        #endregion


        #region settings

        private void cb_showCustomerNameProvider_CheckedChanged(object sender, EventArgs e)
        {
            Program.TelnetecSetting.show_customer_name_provider = cb_showCustomerNameProvider.Checked;
        }


        /// <summary>
        /// Returns true when an update was found and acted on, either by a silent restart or by
        /// showing the update message, and false otherwise. If the app is a Velopack install, the
        /// check is handed to UpdateService.CheckForUpdates and false is returned whatever it
        /// finds. Velopack errors are logged as a warning and fall through to the ClickOnce path.
        /// The parameter only decides whether the server version is refetched; the comparison
        /// always reads the stored setting.
        /// </summary>
        private async Task<bool> updateIfAvaible(string last_version_know_from_server)
        {
            try
            {
                var mgr = new UpdateManager(Program.releaseInfo + "releases/win/");
                if (mgr.IsInstalled)
                {
                    await UpdateService.CheckForUpdates();
                    return false;
                }
            }
            catch (Exception veloEx)
            {
                Helper.saveLog("Velopack update check error: " + veloEx.Message, TypeExceptionless.WARNING);
            }
            string clickOnceUpdate = await Helper.PrefetchUpdateIfAvailableAsync();
            // A null or empty argument refreshes last_version_know_from_server from the release
            // host; checkDnsConnectionToUrl passes null, so every successful release-URL probe
            // refetches it.
            if (string.IsNullOrEmpty(last_version_know_from_server))
                Program.TelnetecSetting.last_version_know_from_server = await Helper.GetVersionConnectionAsync(Program.releaseInfo);
            // An update is assumed when ClickOnce prefetch reports "UPDATE", or when the running
            // ProductVersion is older than the server-known version according to
            // version1BeforVersion2.
            if (clickOnceUpdate.Equals("UPDATE") || Helper.version1BeforVersion2(Application.ProductVersion, Program.TelnetecSetting.last_version_know_from_server))
            {
                // A silent restart happens only for a ClickOnce-detected update with silentUpdate
                // enabled. A version gap alone always goes to the release-notes message.
                if (clickOnceUpdate.Equals("UPDATE") && Program.TelnetecSetting.silentUpdate)
                {
                    // While the form is alive, the flag setting and restart are queued onto its UI
                    // thread with BeginInvoke; otherwise they run inline.
                    if (this != null && !this.IsDisposed)
                    {
                        this.BeginInvoke(new Action(() =>
                        {
                            Program.changeFrom = true;
                            Program.isExit = true;
                            RestartApplicationSafely();
                        }));
                    }
                    else
                    {
                        Program.changeFrom = true;
                        Program.isExit = true;
                        RestartApplicationSafely();
                    }
                    return true;
                }

                // Each release-notes item is a pair of version and text. Each pair becomes
                // "<version label>: X", the text, then a blank line, e.g. "Version: 2.1" / notes /
                // empty line.
                var releaseNotes = await Helper.GetReleaseNotesAsync(Application.ProductVersion, Program.TelnetecSetting.last_version_know_from_server);
                StringBuilder msg = new StringBuilder();
                // The thread culture is switched to the lang setting so GlobalString.version
                // resolves in the user's language. This also changes the culture for everything
                // that runs later on this thread.
                CultureInfo culture = new CultureInfo(Program.TelnetecSetting.lang);
                Thread.CurrentThread.CurrentCulture = culture;
                Thread.CurrentThread.CurrentUICulture = culture;

                foreach (var item in releaseNotes)
                {
                    msg.Append(GlobalString.version);
                    msg.Append(": " + item.Item1);
                    msg.Append("\r\n");
                    msg.Append(item.Item2);
                    msg.Append("\r\n");
                    msg.Append("\r\n");
                }

                // The built text is read back by setStepCheckInternet(4), reached through
                // NeedUpdate, to fill tb_update_message.
                Program.TelnetecSetting.last_version_know_from_server_msg = msg.ToString();
                NeedUpdate();
                return true;
            }
            return false;
        }

        /// <summary>
        /// For ClickOnce installs, launches the .appref-ms shortcut through cmd after a 2-second
        /// timeout so the new instance starts after this one has begun closing, or falls back to
        /// Application.Restart if the shortcut is missing. Standalone installs start the executable
        /// again with the current process id. Both paths then close the form and exit. Any
        /// exception is logged and answered with Application.Restart.
        /// </summary>
        private void RestartApplicationSafely()
        {
            try
            {
                int myPid = Process.GetCurrentProcess().Id;
                string exePath;

                // بررسی آیا برنامه با ClickOnce نصب شده
                if (System.Deployment.Application.ApplicationDeployment.IsNetworkDeployed)
                {
                    // مسیر Shortcut ClickOnce
                    exePath = Path.Combine(
                        Environment.GetFolderPath(Environment.SpecialFolder.Programs),
                        "Telnetec",
                        "Telnetec Group",
                        "Galvolin.appref-ms"
                    );

                    if (File.Exists(exePath))
                    {
                        // cmd returns at once and waits on its own; CreateNoWindow keeps its
                        // console hidden.
                        Process.Start(new ProcessStartInfo
                        {
                            FileName = "cmd.exe",
                            Arguments = $"/c timeout /t 2 /nobreak >nul && start \"\" \"{exePath}\"",
                            UseShellExecute = false,
                            CreateNoWindow = true
                        });
                    }
                    else
                    {
                        // اگر Shortcut پیدا نشد، از Application.Restart استفاده کنیم
                        Application.Restart();
                    }
                }
                else
                {
                    // برنامه Standalone - اجرای EXE مستقیم
                    exePath = Application.ExecutablePath;

                    // The new instance gets this process id in its arguments, e.g. "--restart
                    // --pid=4321".
                    Process.Start(new ProcessStartInfo
                    {
                        FileName = exePath,
                        Arguments = $"--restart --pid={myPid}",
                        UseShellExecute = true
                    });
                }

                // بستن برنامه فعلی
                this.Close();
                Application.Exit(); // اطمینان از کامل شدن خروج
            }
            catch (Exception ex)
            {
                // The fallback still closes the form before Application.Restart, so the restart is
                // attempted even when process launch failed.
                Helper.saveLog("RestartApplicationSafely failed", TypeExceptionless.EXCEPTION, ex);
                this.Close();
                Application.Restart(); // Fallback
            }
        }


        /// <summary>
        /// Returns false without probing when the socket is already healthy. Otherwise it probes
        /// url with CheckConnectionAsync, passing the row's button, and records the result on the
        /// urlChecks entry. url must be a key of urlChecks, or the indexer throws
        /// KeyNotFoundException. A reachable URL containing releaseInfo starts
        /// updateIfAvaible(null), which is not awaited.
        /// </summary>
        private async Task<bool> checkDnsConnectionToUrl(string url)
        {
            var socket = GetSafeSocket();
            if (socketIsOk(socket))
                return false;

            Model.CheckUrlNet urlCheck = urlChecks[url];
            var checkInternet = await Helper.CheckConnectionAsync(url, urlChecks[url].Btn);
            urlCheck.IsConnected = checkInternet;

            if (url.Contains(Program.releaseInfo) && urlChecks[url].IsConnected)
                updateIfAvaible(null);

            return urlChecks[url].IsConnected;
        }

        private void setAutoDns()
        {
            // Runs setAutoDnsAsync without awaiting it, letting SafeExecuteAsync handle failures
            // under the given label.
            _ = Helper.SafeExecuteAsync(setAutoDnsAsync, "setAutoDns");
        }

        /// <summary>
        /// Tries each DNS entry once, in order, until the network checks pass, the socket
        /// reconnects, an update is pending, cancellation is requested or the DNS change reports an
        /// error. It exits before starting if the socket is connected, a run is already marked
        /// active, or no local IP is known; the last case shows step 5.
        /// </summary>
        private async Task setAutoDnsAsync()
        {
            if (_socketManager != null && _socketManager.IsConnected == true)
            {
                _dnsErrorCount = 0;
                return;
            }

            if (isSetAutoDnsRunning)
                return;

            if (string.IsNullOrEmpty(firstIPFinded))
            {
                setStepCheckInternet(5);
                return;
            }

            isSetAutoDnsRunning = true;
            cancelAutoDns = false;

            // The search starts at the current index and wraps around: with 4 entries and a start
            // of 2, attempts use indexes 2, 3, 0, 1.
            setAutoDnsStartIndex = Program.indexOfDnsList;
            pb_mi_autoDns.Value = 0;

            try
            {
                int dnsCount = Program.allDns.Count;
                int attempt = 0;

                while (attempt < dnsCount)
                {
                    // cancelAutoDns is set when switching to offline mode. Returning here still
                    // reaches the finally, which clears isSetAutoDnsRunning.
                    if (cancelAutoDns)
                        return;

                    // Connection state is re-read on every attempt because the socket may
                    // reconnect while the previous attempt was awaiting.
                    if (_socketManager != null && _socketManager.IsConnected == true)
                    {
                        _dnsErrorCount = 0;
                        setStepCheckInternet(0);
                        return;
                    }

                    var socket = GetSafeSocket();
                    if (socketIsOk(socket))
                    {
                        _dnsErrorCount = 0;
                        setStepCheckInternet(0);
                        return;
                    }

                    // A pending update takes priority over DNS cycling. Step 4 sets
                    // Program.needUpdate, so once an update is detected the loop stops here.
                    if (Program.needUpdate)
                    {
                        NeedUpdate();
                        return;
                    }

                    setStepCheckInternet(1);

                    int currentDnsIndex = (setAutoDnsStartIndex + attempt) % dnsCount;
                    Program.indexOfDnsList = currentDnsIndex;
                    string dnsName = Program.allDns[currentDnsIndex].Name;

                    // The progress bar advances three ticks per attempt: 3a+1 before the change,
                    // 3a+2 after a successful change, 3a+3 after the URL checks. For attempt 2 the
                    // values are 7, 8 and 9.
                    pb_mi_autoDns.Value = attempt * 3 + 1;

                    // The result picks one of three paths. Status true means the DNS was applied
                    // and is then verified. False with a message stops the loop and resets the
                    // panel to step 0. False with no message shows the "not allowed" text and
                    // moves to the next entry.
                    Model.ResFromHelper res = await new GalvolinHelper().ChangeDnsAsync(currentDnsIndex);

                    if (res.status == true)
                    {
                        pb_mi_autoDns.Value = attempt * 3 + 2;
                        lbl_mi_dns_setted.Text = brarifen.GlobalString.net_des_dns_has_been_set + dnsName;
                        Program.RnadSetting.dns_selected_index = currentDnsIndex;

                        // checkAllNet succeeds only when both the configured domain and the
                        // release URL are reachable.
                        bool ok = await checkAllNet();

                        pb_mi_autoDns.Value = attempt * 3 + 3;

                        if (ok)
                        {
                            setStepCheckInternet(2);
                            lbl_mi_autoDnsStatus.Text = brarifen.GlobalString.net_des_plz_w8_for_reconnecting;
                            // Remembered so the retry buttons restart the search from this working
                            // entry instead of from the beginning.
                            lastIndexOfDnsListSelected = currentDnsIndex;
                            if (_socketManager != null && _socketManager.IsConnected == false)
                            {
                                _dnsErrorCount = 0;

                                // The reconnect is started but not awaited; the method returns
                                // while the panel shows step 2.
                                _socketManager.ForceReconnectAsync();
                            }

                            return;
                        }
                    }
                    else if (!string.IsNullOrEmpty(res.message))
                    {
                        setStepCheckInternet(0);
                        return;
                    }
                    else
                    {
                        lbl_mi_autoDnsStatus.Text = string.Format(
                            brarifen.GlobalString.net_des_automatic_dns_now_allow, dnsName);
                    }

                    attempt++;
                }

                // Reached only after every entry was tried without success; the bar is filled and
                // the failure step is shown.
                pb_mi_autoDns.Value = pb_mi_autoDns.Maximum;
                setStepCheckInternet(3);
            }
            finally
            {
                // Clearing here covers every exit, including early returns and exceptions, so a
                // later call can start again.
                isSetAutoDnsRunning = false;
            }
        }

        /// <summary>
        /// Maps step to panel layout: -1 not set, 0 idle with the DNS button, 1 cycling, 2 DNS
        /// changed, 3 cycling failed, 4 update needed, 5 no network adapter. Every call first
        /// refreshes the first IP and the caller ID IP label. Only step 4 goes through the Helper
        /// invoker methods; the other steps set control properties directly. A value outside -1..5
        /// only records the step and refreshes the IP label.
        /// </summary>
        private void setStepCheckInternet(int step)
        {
            _currentCheckInternetStep = step;

            Helper.RefreshFirstIP();
            setIpsToLblCallerId_MyIp(firstIPFinded);
            if (step == -1) // Not_Set
            {
                gb_update.Visible = false;

                pb_mi_autoDns.Visible = false;
                panel_mi_checkNetAllBtn.Visible = false;
                rb_mi_closeApp.Visible = false;
                panel_mi_autoDnsFaild.Visible = false;
                lbl_mi_autoDnsStatus.Text = "";
                rb_switchingOfflineMode.Visible = true;
                btn_setAutoDns.Visible = false;
                return;
            }

            if (step == 0) // Default
            {
                gb_update.Visible = false;

                pb_mi_autoDns.Visible = false;
                panel_mi_checkNetAllBtn.Visible = false;
                rb_mi_closeApp.Visible = false;
                panel_mi_autoDnsFaild.Visible = false;
                lbl_mi_autoDnsStatus.Text = "";
                rb_switchingOfflineMode.Visible = true;
                btn_setAutoDns.Visible = true;
                return;
            }

            if (step == 1) // AutoDns
            {
                gb_update.Visible = false;

                pb_mi_autoDns.Visible = true;
                panel_mi_checkNetAllBtn.Visible = true;
                rb_mi_closeApp.Visible = false;
                panel_mi_autoDnsFaild.Visible = false;
                lbl_mi_autoDnsStatus.Text = "";
                rb_switchingOfflineMode.Visible = true;
                btn_setAutoDns.Visible = false;
                return;
            }

            if (step == 2) // After Auto Dns
            {
                gb_update.Visible = false;

                pb_mi_autoDns.Visible = false;
                panel_mi_checkNetAllBtn.Visible = false;
                rb_mi_closeApp.Visible = true;
                panel_mi_autoDnsFaild.Visible = false;
                lbl_mi_autoDnsStatus.Text = brarifen.GlobalString.net_des_after_change_dns_ok + " OR w8";
                rb_switchingOfflineMode.Visible = true;
                btn_setAutoDns.Visible = false;
                return;
            }

            if (step == 3) // Faild Auto Dns
            {
                gb_update.Visible = false;

                pb_mi_autoDns.Visible = false;
                panel_mi_checkNetAllBtn.Visible = false;
                rb_mi_closeApp.Visible = false;
                panel_mi_autoDnsFaild.Visible = true;
                lbl_mi_autoDnsStatus.Text = brarifen.GlobalString.net_des_after_change_dns_not_ok;
                rb_switchingOfflineMode.Visible = true;
                btn_setAutoDns.Visible = false;
                // The retry button text is set back to "retry" because step 5 may have replaced
                // it.
                rb_mi_setAutoDnsAgain.Text = brarifen.GlobalString.net_btn_retry_auto_dns;
                return;
            }

            if (step == 4) // Msg Update
            {
                Helper.SetColorControlInvoker(this, ColorReconnecting);
                Helper.SetVisibilityInvoker(gb_mi_chechInternet, true);
                // Setting Program.needUpdate here is what makes a running setAutoDnsAsync stop at
                // its next iteration.
                Program.needUpdate = true;
                Helper.SetTextControlInvoker(tb_update_message, Program.TelnetecSetting.last_version_know_from_server_msg);
                Helper.SetVisibilityInvoker(gb_update, true);
                Helper.SetVisibilityInvoker(pb_mi_autoDns, false);
                Helper.SetVisibilityInvoker(panel_mi_checkNetAllBtn, false);
                Helper.SetVisibilityInvoker(rb_mi_closeApp, false);
                Helper.SetVisibilityInvoker(panel_mi_autoDnsFaild, false);
                Helper.SetVisibilityInvoker(rb_switchingOfflineMode, true);
                Helper.SetVisibilityInvoker(btn_setAutoDns, false);
                Helper.SetTextControlInvoker(lbl_mi_autoDnsStatus, brarifen.GlobalString.net_des_after_change_dns_not_ok);
                return;
            }

            if (step == 5) // Need ipconfig
            {
                gb_update.Visible = false;

                pb_mi_autoDns.Visible = false;
                panel_mi_checkNetAllBtn.Visible = false;
                rb_mi_closeApp.Visible = false;
                panel_mi_autoDnsFaild.Visible = true;
                lbl_mi_autoDnsStatus.Text = brarifen.GlobalString.net_des_no_network_adapter;
                rb_switchingOfflineMode.Visible = true;
                btn_setAutoDns.Visible = false;
                // Step 5 turns the retry button into an "open adapters" button;
                // rb_mi_setAutoDnsAgain_Click reads _currentCheckInternetStep to decide which
                // action to take.
                rb_mi_setAutoDnsAgain.Text = brarifen.GlobalString.net_btn_view_adapters;
                return;
            }
        }


        private void cb_show_editPoductProviderSalon_CheckedChanged(object sender, EventArgs e)
        {
            Program.TelnetecSetting.show_product_edit_provider_show_salon = cb_show_editPoductProviderSalon.Checked;
        }

        private void cb_show_editPoductProviderExternal_CheckedChanged(object sender, EventArgs e)
        {
            Program.TelnetecSetting.show_product_edit_provider_show_external = cb_show_editPoductProviderExternal.Checked;
        }

        private void cb_show_editPoductProviderSender_CheckedChanged(object sender, EventArgs e)
        {
            Program.TelnetecSetting.show_product_edit_provider_show_sender = cb_show_editPoductProviderSender.Checked;
        }



        /// <summary>
        /// Starts the remote-support tool when GetAppPath returns a non-empty path, running or not,
        /// since both branches call Process.Start on the same path. With no path it opens the
        /// download page in the browser instead.
        /// </summary>
        private void btn_mi_contactSupportAnyDesk_Click(object sender, EventArgs e)
        {
            string path = Helper.GetAppPath("AnyDesk");
            if (path != null && Helper.IsAppRunning("AnyDesk"))
            {
                Process.Start(path);
            }
            else if (path != null && !string.IsNullOrEmpty(path))
            {
                Process.Start(path);
            }
            else
            {
                Helper.OpenURLWithBrowser("https://download.anydesk.com/AnyDesk.exe");
            }
        }

        /// <summary>
        /// Opens the support room page in the default browser.
        /// </summary>
        private void btn_mi_contactSupportGoogleMeet_Click(object sender, EventArgs e)
        {
            Helper.OpenURLWithBrowser("https://app.support-vendor.example/rooms/");
        }

        /// <summary>
        /// Follows the same path-or-download logic as the other remote-support button, using its
        /// own tool name and download page.
        /// </summary>
        private void btn_mi_contactSupportDorsanDesk_Click(object sender, EventArgs e)
        {
            string path = Helper.GetAppPath("DorsanDesk");
            if (path != null && Helper.IsAppRunning("DorsanDesk"))
            {
                Process.Start(path);
            }
            else if (path != null && !string.IsNullOrEmpty(path))
            {
                Process.Start(path);
            }
            else
            {
                Helper.OpenURLWithBrowser("https://dorsandesk.ir/dorsandesk-download/");
            }
        }

        #endregion


        #region data recovery

        /// <summary>
        /// Clears Program.saveToCache before restoring, then passes the clicked button's text to
        /// restoreBackupWithMessageBox. sender must be a RoundedButton, or the cast throws
        /// InvalidCastException.
        /// </summary>
        private void btn_mi_dataRecovery(object sender, EventArgs e)
        {
            Program.saveToCache = false;
            Helper.restoreBackupWithMessageBox(((RoundedButton)sender).Text, this);
        }

        private void cb_show_tax_in_product_CheckedChanged(object sender, EventArgs e)
        {
            Program.TelnetecSetting.show_price_with_tax = cb_show_tax_in_product.Checked;
        }


        #endregion


        #region offline

        /// <summary>
        /// Hides the notice and navigates straight to the offline auto-install tab.
        /// </summary>
        private void lbl_offlineSettingNotInstall_Click(object sender, EventArgs e)
        {
            lbl_offlineSettingNotInstall.Visible = false;
            tabControlMain.SelectedTab = tabPageCommunications;
            tabControl_offlineTabs.SelectedTab = tabPage_autoInstallOWIN;
        }

        /// <summary>
        /// Blinks the notice label and the install button every 500 ms until is_run_owin_server
        /// becomes true. At that point it restores the colors, stops and disposes the timer, and
        /// nulls the field. A call while the timer exists only calls Start again, so no second Tick
        /// handler is attached; after disposal the next call builds a fresh timer.
        /// </summary>
        private void flipColor()
        {
            if (timerBlinkBtnAutoInstallerOfflineOrder == null)
            {
                timerBlinkBtnAutoInstallerOfflineOrder = new System.Windows.Forms.Timer();
                timerBlinkBtnAutoInstallerOfflineOrder.Interval = 500;
                timerBlinkBtnAutoInstallerOfflineOrder.Tick += (object s, EventArgs args) =>
                {
                    if (Program.TelnetecSetting.is_run_owin_server)
                    {
                        lbl_offlineSettingNotInstall.BackColor = SystemColors.Control;
                        lbl_offlineSettingNotInstall.ForeColor = Color.Black;
                        btn_autoInstallerOfflineOrder.BackColor = Color.Transparent;
                        btn_autoInstallerOfflineOrder.ForeColor = Color.Black;
                        this.timerBlinkBtnAutoInstallerOfflineOrder.Stop();

                        timerBlinkBtnAutoInstallerOfflineOrder.Dispose();
                        timerBlinkBtnAutoInstallerOfflineOrder = null;
                        return;
                    }
                    // Each tick flips every color between its highlight value (red background,
                    // white text) and its normal value.
                    lbl_offlineSettingNotInstall.BackColor = lbl_offlineSettingNotInstall.BackColor == Color.Red ? SystemColors.Control : Color.Red;
                    lbl_offlineSettingNotInstall.ForeColor = lbl_offlineSettingNotInstall.ForeColor == Color.White ? Color.Black : Color.White;
                    btn_autoInstallerOfflineOrder.BackColor = btn_autoInstallerOfflineOrder.BackColor == Color.Red ? Color.Transparent : Color.Red;
                    btn_autoInstallerOfflineOrder.ForeColor = btn_autoInstallerOfflineOrder.ForeColor == Color.White ? Color.Black : Color.White;
                };
            }
            timerBlinkBtnAutoInstallerOfflineOrder.Start();
        }

        #endregion


        #region internet_settings

        private void rb_printerBottomText_TextChanged(object sender, EventArgs e)
        {
            Program.TelnetecSetting.contact_text = rb_printerBottomText.Text;
        }



        private void btn_setAutoDns_Click(object sender, EventArgs e)
        {
            // Retries from the last DNS entry that passed the checks. The flag is cleared so
            // setAutoDnsAsync does not return early on a stale value.
            Program.indexOfDnsList = lastIndexOfDnsListSelected;
            isSetAutoDnsRunning = false; // ریست کردن flag قبل از شروع مجدد
            setAutoDns();
        }


        private async Task<bool> checkAllNet()
        {
            foreach (KeyValuePair<string, Model.CheckUrlNet> url in urlChecks)
            {
                var socket = GetSafeSocket();
                // The socket is checked again before each URL, so probing stops as soon as a
                // connection is up.
                if (socketIsOk(socket) == false && Program.TelnetecSetting.is_offline == false)
                    await checkDnsConnectionToUrl(url.Key);
            }

            var check_1_url_is_ok =
                urlChecks["https://" + Program.TelnetecSetting.domain].IsConnected;
            var release_url_is_ok =
                urlChecks[Program.releaseInfo].IsConnected;

            if ((check_1_url_is_ok && release_url_is_ok))
                return true;

            return false;
        }


        /// <summary>
        /// Toggles offline mode. Going offline cancels any DNS loop, starts a socket disconnect
        /// without awaiting it and opens the local browser panel. The application restarts in both
        /// directions.
        /// </summary>
        private void rb_switchingOfflineMode_Click(object sender, EventArgs e)
        {
            Program.TelnetecSetting.is_offline = !Program.TelnetecSetting.is_offline;
            if (Program.TelnetecSetting.is_offline)
            {
                cancelAutoDns = true;

                if (_socketManager != null)
                {
                    _ = _socketManager.DisconnectAsync(true);
                }

                Program.TelnetecSetting.is_offline = true;

                openBrowserLocalPanel();
            }

            restartApplication();
        }

        private void rb_switchingOnlineMode_Click(object sender, EventArgs e)
        {
            Program.TelnetecSetting.is_offline = false;
            restartApplication();
        }

        private void btn_mi_checkNet_Click(object sender, EventArgs e)
        {
            _ = Helper.SafeExecuteAsync(async () =>
            {
                // Only the row whose button was clicked is probed, matched by reference against
                // each entry's Btn.
                foreach (KeyValuePair<string, Model.CheckUrlNet> url in urlChecks)
                    if (sender == url.Value.Btn)
                        await checkDnsConnectionToUrl(url.Key);
            }, "btn_mi_checkNet_Click");
        }

        private void rb_mi_closeApp_Click(object sender, EventArgs e)
        {
            exitApp();
        }

        private void rb_mi_setAutoDnsAgain_Click(object sender, EventArgs e)
        {
            // The step shown last decides the action: step 5 opens the network adapter settings,
            // and any other step retries DNS cycling.
            int step = _currentCheckInternetStep;

            if (step == 5) // ipconfig تنظیم نشده — باز کردن تنظیمات اداپتر
            {
                // A failure to open the settings window is ignored and no retry is started.
                try { Process.Start("explorer.exe", "shell:::{7007ACC7-3202-11D1-AAD2-00805FC1270E}"); }
                catch { }
                return;
            }

            // تلاش مجدد برای تنظیم DNS خودکار
            Program.indexOfDnsList = lastIndexOfDnsListSelected;
            isSetAutoDnsRunning = false; // ضروری: بدون این، setAutoDns immediately return میکند
            setAutoDns();
        }

        private void showBtnSetAutoDnsAfterXSec(int delay)
        {
            _ = Helper.SafeExecuteAsync(async () =>
            {
                // delay goes to Task.Delay as milliseconds, e.g. 5000 shows the button after five
                // seconds.
                await Task.Delay(delay);
                btn_setAutoDns.Visible = true;
            }, "showBtnSetAutoDnsAfterXSec");
        }

        private void cb_silentUpdate_CheckedChanged(object sender, EventArgs e)
        {
            Program.TelnetecSetting.silentUpdate = cb_silentUpdate.Checked;
        }

        /// <summary>
        /// Sets the status text and color, shows progress, then switches the panel to step 4, which
        /// displays last_version_know_from_server_msg.
        /// </summary>
        public void NeedUpdate()
        {
            Helper.SetTextControlInvoker(labelStatusConnection, brarifen.GlobalString.need_update);
            Helper.SetColorControlInvoker(this, ColorReconnecting);
            ShowProgress();
            setStepCheckInternet(4);
        }

        private void rb_closeApp_Click(object sender, EventArgs e)
        {
            exitApp();
        }

        private void button_minimize_Click(object sender, EventArgs e)
        {
            // Outside the first tab the button acts as "back" to tab 0; the window is minimized
            // only when tab 0 is already selected.
            if (this.tabControlMain.SelectedIndex != 0)
            {
                this.tabControlMain.SelectedIndex = 0;
                return;
            }
            WindowState = FormWindowState.Minimized;
        }

        private void tabControlMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.tabControlMain.SelectedIndex == 0)
            {
                // The button icon follows the behavior above: a minimize icon on tab 0 and a back
                // icon elsewhere.
                button_minimize.BackgroundImage = Resources.mini;
                return;
            }
            button_minimize.BackgroundImage = Resources.back;
        }

        private void tb_blankProviderAtTop_TextChanged(object sender, EventArgs e)
        {
            // Text that does not parse leaves the previous value unchanged; negative numbers pass
            // TryParse and are stored as-is.
            if (int.TryParse(tb_blankProviderAtTop.Text, out int value))
            {
                Program.TelnetecSetting.number_line_blank_for_kitchen = value;
            }
        }

        private void rb_launcherCallerID_Click(object sender, EventArgs e)
        {
            // A second click while a run is active returns at once, because the flag is checked
            // and set inside the same lock. The progress bar shows 20 after the click, 50 after
            // LAN IPs are gathered, 50 to 99 while IPs are checked and 100 at the end. The finally
            // re-enables the buttons even when a step throws.
            _ = Helper.SafeExecuteAsync(async () =>
            {
                lock (_callerIdLock)
                {
                    if (_isCallerIdOperationInProgress)
                        return;
                    _isCallerIdOperationInProgress = true;
                }

                try
                {
                    this.InvokeIfRequired(() =>
                    {
                        btn_getAllLanIps.Enabled = false;
                        rb_launcherCallerID.Enabled = false;
                        pb_luncherCallerId.Visible = true;
                        pb_luncherCallerId.Value = 20;
                    });

                    await GetAllLanIpsAsync();

                    this.InvokeIfRequired(() =>
                    {
                        pb_luncherCallerId.Value = 50;
                    });

                    await CheckAndAddValidCallerIdIPs();
                }
                finally
                {
                    lock (_callerIdLock)
                    {
                        _isCallerIdOperationInProgress = false;
                    }

                    this.InvokeIfRequired(() =>
                    {
                        pb_luncherCallerId.Value = 100;
                        btn_getAllLanIps.Enabled = true;
                        rb_launcherCallerID.Enabled = true;
                        pb_luncherCallerId.Visible = false;
                    });
                }
            }, "rb_launcherCallerID_Click");
        }

        /// <summary>
        /// Sends this machine's status to each LAN IP's /checkOtherApp on the local server port,
        /// with a 7000 ms timeout per request, and merges each JSON reply. Request and parsing
        /// errors are logged for each IP and do not stop the loop. Nothing is sent when the list
        /// box is empty.
        /// </summary>
        private async Task CheckAndAddValidCallerIdIPs()
        {
            var sendLocalServer = new Model.ResponseLocalServercheckOtherApp(
            Program.TelnetecSetting.time_get_secretary_apis,
            Program.TelnetecSetting.isConnectedToCallerID,
            Program.TelnetecSetting.is_run_owin_server,
            Program.TelnetecSetting.localPrinterInfos.Count > 0,
            firstIPFinded,
            Environment.MachineName ?? "NO Name"
            )
            {
                status = true,
            };

            List<string> ipsCopy = null;
            // The list box is read on the UI thread into a copy, so the loop below never touches
            // the control across awaits.
            this.InvokeIfRequired(() =>
            {
                dgv_otherSystemInfo.Rows.Clear();
                if (listBox_allLanIps.Items.Count > 0)
                {
                    ipsCopy = listBox_allLanIps.Items.Cast<string>().ToList();
                }
            });

            if (ipsCopy == null || ipsCopy.Count == 0)
                return;

            int totalIps = ipsCopy.Count;
            if (totalIps == 0) return;
            int processedCount = 0;

            foreach (var ip in ipsCopy)
            {
                try
                {
                    var checkIpHttp = $"http://{ip}:{Program.TelnetecSetting.local_server_port}/checkOtherApp";
                    var jsonRequest = Helper.SerializeToJson(sendLocalServer);

                    var res = await Helper.MakeSecureRequestToCSharp("POST", checkIpHttp, jsonRequest, 7000);
                    if (!string.IsNullOrEmpty(res))
                    {
                        try
                        {
                            var otherSystemInfo = Helper.DeserializeFromJson<Model.ResponseLocalServercheckOtherApp>(res);
                            CheckAndAddValidInfoFromAnOtherSystem(otherSystemInfo, sendLocalServer);
                        }
                        catch (Exception exDeserialize)
                        {
                            Helper.saveLog($"CheckAndAddValidCallerIdIPs: Deserialize failed for IP={ip}, Error={exDeserialize.Message}",
                                TypeExceptionless.EXCEPTION, exDeserialize);
                        }
                    }
                }
                catch (Exception exRequest)
                {
                    Helper.saveLog($"CheckAndAddValidCallerIdIPs: Request failed for IP={ip}, Error={exRequest.Message}",
                        TypeExceptionless.EXCEPTION, exRequest);
                }
                finally
                {
                    processedCount++;
                    // Progress runs from 50 to 99 using integer division. With 4 IPs the values
                    // are 62, 74, 86 and 99.
                    int progressValue = 50 + ((processedCount * 49) / totalIps);
                    // The progress update is marshalled to the UI thread with BeginInvoke when the
                    // loop runs off it, and set directly otherwise.
                    if (pb_luncherCallerId.InvokeRequired)
                    {
                        pb_luncherCallerId.BeginInvoke(new Action(() =>
                        {
                            pb_luncherCallerId.Value = progressValue;
                        }));
                    }
                    else
                    {
                        pb_luncherCallerId.Value = progressValue;
                    }
                }
            }
        }


        /// <summary>
        /// Merges one reply. If this machine has caller ID, the other machine is registered as a
        /// valid caller ID IP; otherwise, if the other machine has caller ID, its IP becomes
        /// server_ip_caller_id. If only the other machine has a printer and its IP passes
        /// checkIPBool, it becomes the printer server with source NetworkDiscovery. A null reply is
        /// ignored.
        /// </summary>
        public void CheckAndAddValidInfoFromAnOtherSystem(Model.ResponseLocalServercheckOtherApp otherSystem, Model.ResponseLocalServercheckOtherApp mySystem)
        {
            if (otherSystem != null)
            {
                if (mySystem.isConnectCallerID == true)
                {
                    if (!string.IsNullOrEmpty(otherSystem.machineName) &&
                        Program.TelnetecSetting.caller_id_ip_health != null)
                    {
                        // Finds a stored entry for the same machine name under a different IP. For
                        // example, machine "PC1" stored as .5 but now answering from .9 has .5
                        // removed before .9 is added.
                        var existing = Program.TelnetecSetting.caller_id_ip_health.Values
                            .FirstOrDefault(x => x.MachineName == otherSystem.machineName &&
                                                x.Ip != otherSystem.myIp);

                        if (existing != null)
                        {
                            RemoveCallerIdIP(existing.Ip);
                            Helper.saveLog($"IP changed for {otherSystem.machineName}: {existing.Ip} → {otherSystem.myIp}",
                                TypeExceptionless.FEATURE);
                        }
                    }

                    AddValidCallerIdIP(otherSystem.myIp, otherSystem.machineName);
                }
                else if (otherSystem.isConnectCallerID == true)
                {
                    Program.TelnetecSetting.server_ip_caller_id = otherSystem.myIp;
                }

                if (mySystem.hasPrinter == false && otherSystem.hasPrinter == true && Helper.checkIPBool(otherSystem.myIp))
                {
                    Program.TelnetecSetting.server_ip_printer = otherSystem.myIp;
                    Program.TelnetecSetting.server_ip_source = Model.ServerIpSource.NetworkDiscovery;
                }

                setIpsToLbl();
                NewOtherSystemInfo(otherSystem);

            }
        }
        #endregion

    }
}
