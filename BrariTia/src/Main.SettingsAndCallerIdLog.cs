/*
 * Handles three areas of the main form: cleanup of socket handlers and per-form resources when the
 * form closes or the display layout changes, settings controls that write straight into
 * Program.RnadSetting, and a caller-ID log grid. Caller-ID events reach the grid through
 * addCallerIdLog and the public updateTo methods. These may be called from any thread and re-enter
 * themselves on the UI thread through BeginInvoke. Each grid row keeps its CallerIdLogEntry in
 * Tag; a later event finds the newest row with the same device and line whose entry is still
 * Incoming and rewrites that row and entry in place, or inserts a new top row when none matches.
 * Main_FormClosing sets isFormClosing first, which the display handlers check, then either
 * hard-exits the process or stops this form's timers and socket while keeping shared services
 * running.
 */
using Microsoft.Win32;
using brarifen;
using BrariTia.myClass;
using BrariTia.Model;
using Newtonsoft.Json;
using SocketIOClient;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Management;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Timer = System.Threading.Timer;

namespace BrariTia
{
    public partial class Main : BaseForm, CallerIdRes, OfflineOrderInterFace
    {
        /// <summary>
        /// Safe wrapper for offSockets that checks initUserSocket flag
        /// Prevents OffAll from clearing handlers registered by other initUser calls
        /// </summary>
        private void SafeOffSockets()
        {
            // The flag is cleared even when no socket manager exists, so it reads false after
            // every call. Each of the 15 event names below is removed one by one, which leaves
            // handlers for any other event names on the manager in place.
            initUserSocket = false;
            if (_socketManager != null)
            {
                _socketManager.Off("res_init_printer");
                _socketManager.Off("alert_order");
                _socketManager.Off("res_is_need_alert_printer");
                _socketManager.Off("name_value_print");
                _socketManager.Off("order_not_printer");
                _socketManager.Off("res_save_offline_order");
                _socketManager.Off("printer_version");
                _socketManager.Off("res_panel_version");
                _socketManager.Off("print_from_secretary");
                _socketManager.Off("print_from_kiosk");
                _socketManager.Off("print_all_orders");
                _socketManager.Off("res_save_time_printer");
                _socketManager.Off("res_save_pos_terminals");
                _socketManager.Off("cancel_order_secretary");
                _socketManager.Off("print_order");
            }
        }

        /// <summary>
        /// Legacy method - kept for compatibility
        /// </summary>
        [Obsolete("Use SafeOffSockets instead")]
        private void offSockets()
        {
            // Forwards unchanged, so both names have exactly the same effect.
            SafeOffSockets();
        }

        #region Display Change and Cleanup Methods

        /// <summary>
        /// Handler for display settings change (resolution/DPI change)
        /// Validates window visibility and moves to safe location if off-screen
        /// </summary>
        private void OnDisplaySettingsChanged(object sender, EventArgs e)
        {
            // Raised through SystemEvents, which may call in on a thread other than the UI thread.
            // The outer catch swallows everything, so a display change never surfaces an exception
            // from this form.
            try
            {
                // Skip all processing if app is shutting down or form is being disposed
                if (this.isFormClosing)
                    return;
                
                // Check if form is still valid before accessing
                bool isFormValid = false;
                // IsDisposed or IsHandleCreated can throw on a form that is partway through
                // teardown; any such throw counts as not valid and ends the handler.
                try
                {
                    isFormValid = !this.IsDisposed && this.IsHandleCreated;
                }
                catch
                {
                    return;
                }

                if (!isFormValid)
                    return;

                // Use Invoke to safely execute on UI thread
                try
                {
                    // BeginInvoke only queues the work, so the form may close before
                    // HandleDisplayChangeSafe runs. That method repeats the closing and disposed
                    // checks for this reason.
                    if (this.InvokeRequired)
                    {
                        this.BeginInvoke(new Action(() => HandleDisplayChangeSafe()));
                    }
                    else
                    {
                        HandleDisplayChangeSafe();
                    }
                }
                catch (ObjectDisposedException)
                {
                    // Form was disposed between check and invoke - ignore
                }
                catch (InvalidOperationException)
                {
                    // Form handle not created - ignore
                }
            }
            catch
            {
                // Silently ignore all errors during display change
            }
        }

        /// <summary>
        /// Safe handler for display change that checks if form is available
        /// </summary>
        private void HandleDisplayChangeSafe()
        {
            // Must run on the UI thread, because it reads and writes Bounds, Location and size.
            try
            {
                // Check if form is still valid
                if (this.isFormClosing || this.IsDisposed)
                    return;

                // Check if form is still visible on any screen
                bool isVisible = false;
                // The form counts as visible if any part of its bounds overlaps the working area
                // of any screen; a single overlapping pixel is enough to leave it where it is.
                Rectangle formBounds = this.Bounds;

                foreach (Screen screen in Screen.AllScreens)
                {
                    if (screen.WorkingArea.IntersectsWith(formBounds))
                    {
                        isVisible = true;
                        break;
                    }
                }

                // If form is off-screen, move it to primary screen
                if (!isVisible)
                {
                    // Without a primary screen the form is left where it is, even when it is
                    // off-screen.
                    Screen primaryScreen = Screen.PrimaryScreen;
                    if (primaryScreen != null)
                    {
                        // Worked example: a primary working area at (0,0) of 1920x1040 puts the
                        // form at (50,50). A 2000-pixel-wide form then shrinks to 1820, while a
                        // 1500-pixel-wide one keeps its width. Width and height are reduced only
                        // when they exceed the whole working area.
                        this.Location = new Point(
                            primaryScreen.WorkingArea.Left + 50,
                            primaryScreen.WorkingArea.Top + 50);
                        if (this.Width > primaryScreen.WorkingArea.Width)
                            this.Width = primaryScreen.WorkingArea.Width - 100;
                        if (this.Height > primaryScreen.WorkingArea.Height)
                            this.Height = primaryScreen.WorkingArea.Height - 100;
                    }
                }
            }
            catch
            {
                // Silently ignore
            }
        }

        /// <summary>
        /// Form closing handler - handles cleanup on exit
        /// </summary>
        private void Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Mark as closing FIRST so async socket events, printer threads and timer
            // callbacks bail out instead of touching disposed UI controls.
            this.isFormClosing = true;

            // Unsubscribe display change handler (always)
            try
            {
                // SystemEvents is static and holds a reference to this handler. Removing it stops
                // a closed form from getting display changes and from staying reachable through
                // the static event.
                Microsoft.Win32.SystemEvents.DisplaySettingsChanged -= OnDisplaySettingsChanged;
            }
            catch { }

            // A user close that is not a form transition means a full exit.
            if (e.CloseReason == CloseReason.UserClosing && !Program.changeFrom)
                Program.isExit = true;

            // A close for any reason other than UserClosing leaves isExit as it was. When isExit
            // is false and changeFrom is also false, neither branch below runs and the handler
            // does nothing more.
            if (Program.isExit)
            {
                // Safety watchdog in case the shutdown stalls.
                Program.StartShutdownWatchdog(AUTO_DNS_DELAY_MS);

                // A failure while stopping the local server is swallowed, so the tray icon
                // disposal and HardExit still run.
                try
                {
                    Program.localServer?.StopServer();
                }
                catch { }

                // The tray icon goes first: left to its finalizer, mono takes it down after the
                // X link has closed, and the exit stalls for 40-50 s.
                notifyIcon1.Dispose();

                // The return ends the handler here, so none of the per-form transition cleanup
                // below runs on a full exit.
                Program.HardExit();
                return;
            }

            // Form-to-form transition (login -> main, etc).  Stop per-form work but
            // keep background services (printer queue, caller-id hardware) alive.
            if (Program.changeFrom)
            {
                StopOWINServer();

                // Stop the Main-only timers
                try { timerCheckAlert?.Dispose(); timerCheckAlert = null; } catch { }
                // Each timer sits in its own try, so a failure disposing one does not skip the
                // rest. Every field is set to null afterwards, so later null-conditional calls on
                // it do nothing.
                try { _timerOfflinePanelCheckReady?.Stop(); _timerOfflinePanelCheckReady?.Dispose(); _timerOfflinePanelCheckReady = null; } catch { }
                try { timerBlinkBtnAutoInstallerOfflineOrder?.Stop(); timerBlinkBtnAutoInstallerOfflineOrder?.Dispose(); timerBlinkBtnAutoInstallerOfflineOrder = null; } catch { }
                try { animationTimerReconnecting?.Stop(); animationTimerReconnecting?.Dispose(); animationTimerReconnecting = null; } catch { }
                try { _timerBlinkUnregisteredOrder?.Stop(); _timerBlinkUnregisteredOrder?.Dispose(); _timerBlinkUnregisteredOrder = null; } catch { }

                // Detach UI event subscribers from the socket manager.
                if (_socketManager != null)
                {
                    try
                    {
                        // Handlers are removed before the manager is disconnected, so connection
                        // events raised during the disconnect below do not reach this closing
                        // form.
                        _socketManager.StateChanged -= SocketManager_StateChanged;
                        _socketManager.Connected -= SocketManager_Connected;
                        _socketManager.Disconnected -= SocketManager_Disconnected;
                        _socketManager.Reconnecting -= SocketManager_Reconnecting;
                        _socketManager.Error -= SocketManager_Error;
                    }
                    catch { }
                }
                // The field is copied into a local and cleared at once. Code on this form sees
                // null immediately, while the captured instance is disconnected and disposed on
                // the thread pool. The close does not wait for DisconnectAsync, and failures in
                // that task are swallowed.
                var socketToDispose = _socketManager;
                _socketManager = null;
                if (socketToDispose != null)
                {
                    Task.Run(async () =>
                   {
                       try { await socketToDispose.DisconnectAsync(true); socketToDispose.Dispose(); }
                       catch { }
                   });
                }

                // Replace the TechnoCaller instance with a clean one so any legacy event handlers
                // bound to the old instance can't fire into the next form.
                try
                {
                    // A new TechnoCallerID replaces the old one only when one already exists. If
                    // Dispose throws, the catch skips the replacement and the old instance stays
                    // assigned.
                    if (Program.localServer?.technoCallerID != null)
                    {
                        Program.localServer.technoCallerID.Dispose();
                        Program.localServer.technoCallerID = new TechnoCallerID();
                    }
                }
                catch { }
            }
        }

        #endregion

        #region generalSetting

        /// <summary>
        /// This handler and the other checkbox handlers below copy the control state into the
        /// shared Program.RnadSetting object on every change. Nothing here saves that object.
        /// </summary>
        private void cb_show_firstname_CheckedChanged(object sender, EventArgs e)
        {
            Program.RnadSetting.show_firstname = (cb_show_firstname.Checked);
        }

        private void cb_show_discount_for_each_product_CheckedChanged(object sender, EventArgs e)
        {
            Program.RnadSetting.cb_show_discount_for_each_product = (cb_show_discount_for_each_product.Checked);
        }

        private void cb_showCreditInPrinter_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox state goes directly into dont_show_credit_if_zero, with no inversion.
            Program.RnadSetting.dont_show_credit_if_zero = cb_showCreditInPrinter.Checked;
        }

        private void cb_dont_show_deliveryman_price_CheckedChanged(object sender, EventArgs e)
        {
            Program.RnadSetting.dont_show_deliveryman_price = cb_dont_show_deliveryman_price.Checked;
        }

        private void cb_dont_show_tax_CheckedChanged(object sender, EventArgs e)
        {
            Program.RnadSetting.dont_show_tax = cb_dont_show_tax.Checked;
        }

        private void cb_dont_show_commission_CheckedChanged(object sender, EventArgs e)
        {
            Program.RnadSetting.dont_show_commission = cb_dont_show_commission.Checked;
        }

        private void cb_dont_show_discount_CheckedChanged(object sender, EventArgs e)
        {
            Program.RnadSetting.dont_show_discount = cb_dont_show_discount.Checked;
        }

        private void cb_dont_show_unit_CheckedChanged(object sender, EventArgs e)
        {
            Program.RnadSetting.dont_show_unit = cb_dont_show_unit.Checked;
        }

        private void cb_active_auto_print_CheckedChanged(object sender, EventArgs e)
        {
            Program.RnadSetting.active_auto_print = cb_active_auto_print.Checked;
        }

        private void cb_show_notification_CheckedChanged(object sender, EventArgs e)
        {
            Program.RnadSetting.show_notification = cb_show_notification.Checked;
        }

        private void cbTimeZone_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected item is cast straight to TimeZoneInfo, so the list must hold
            // TimeZoneInfo objects and a selection must exist when this event fires.
            Program.appTimeZoneInfo = (TimeZoneInfo)cbTimeZone.Items[cbTimeZone.SelectedIndex];
            // The saved name comes from the zone the user picked, before Helper.newTimeZoneTehran
            // replaces appTimeZoneInfo with its result. The stored DisplayName and the zone held
            // in memory can therefore differ.
            Program.RnadSetting.time_zone = Program.appTimeZoneInfo.DisplayName;

            Program.appTimeZoneInfo = Helper.newTimeZoneTehran(Program.appTimeZoneInfo);
        }

        private void tb_orderNumberSeparatorCharacter_TextChanged(object sender, EventArgs e)
        {
            // Stored exactly as typed, including an empty string when the box is cleared.
            Program.RnadSetting.split3numberForOrderId = tb_orderNumberSeparatorCharacter.Text;
        }

        private void tb_server_port_TextChanged(object sender, EventArgs e)
        {
            // Kept as raw text, with no parsing or range check here.
            Program.RnadSetting.local_server_port = (tb_server_port.Text.ToString());
        }

        #endregion

        #region printerSetting

        private void dataGridViewPrinter_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            var dgv = dataGridViewPrinter;
            // Only button cells in data rows react, and nothing happens while
            // isSetPrinterFormSystem is true. Clicks on the header row arrive with RowIndex -1 and
            // are skipped.
            if (e.RowIndex >= 0 && dgv.Columns[e.ColumnIndex] is DataGridViewButtonColumn && !isSetPrinterFormSystem)
            {
                // Cell 0 holds the system printer name, which is matched below against local_name.
                // Cell 1 holds the printer id, which is compared as a string.
                string systemPrinterName = Helper.getString(dataGridViewPrinter.Rows[e.RowIndex].Cells[0].Value);
                // dialog properties
                if (e.ColumnIndex == 7 /*btnProperties*/)
                {
                    // Opens properties for the name in cell 0, whatever the printer's type.
                    OpenPrinterProperties(systemPrinterName);
                }
                // test
                if (e.ColumnIndex == 6/*btnTest*/)
                {
                    string mendix_printer_id = Helper.getString(dataGridViewPrinter.Rows[e.RowIndex].Cells[1].Value);
                    if (systemPrinterName != null && mendix_printer_id != null)
                    {
                        string printer_type = null;
                        // Takes the type of the first printer whose id, turned into a string,
                        // equals the id in cell 1. When no printer matches, printer_type stays
                        // null and the final else branch runs.
                        for (int i = 0; i < printerInit.printers.Count; i++)
                        {
                            if (printerInit.printers[i].printer_id.ToString() == mendix_printer_id)
                            {
                                printer_type = printerInit.printers[i].printer_type;
                                break;
                            }
                        }

                        // kitchen printer
                        if (printer_type == "PROVIDER")
                        {
                            // Every local printer entry whose local_name equals the grid's system
                            // name gets a test print, so two entries with the same name print
                            // twice.
                            for (int i = 0; i < Program.RnadSetting.localPrinterInfos.Count; i++)
                            {
                                LocalPrinterInfo localPrinter = Program.RnadSetting.localPrinterInfos[i];
                                if (systemPrinterName == localPrinter.local_name) // نام پرینتر لوکال
                                {
                                    // A sample order from Helper.testPrintKitchen, with created_at
                                    // converted to local time and formatted with '/', goes to a
                                    // new PrintReportProvider along with kitchen info from
                                    // createInfoKitchen called with false. The new object is not
                                    // kept here.
                                    OrderInfo orderInfo = Helper.testPrintKitchen(localPrinter.printer_id);
                                    DateTime createdAt = Helper.UTCToLocal(orderInfo.created_at);
                                    string tempPrintedDate = Helper.UTCToLocal(createdAt, '/');
                                    InfoForKitchenPrinter storeOwnerInfo = createInfoKitchen(localPrinter, orderInfo, false);
                                    new PrintReportProvider(this, localPrinter, orderInfo, storeOwnerInfo, createdAt, tempPrintedDate);
                                }
                            }
                        }
                        // customer
                        else if (printer_type == "KIOSK")
                        {
                            for (int i = 0; i < Program.RnadSetting.localPrinterInfos.Count; i++)
                            {
                                LocalPrinterInfo localPrinter = Program.RnadSetting.localPrinterInfos[i];
                                if (systemPrinterName == localPrinter.local_name) // نام پرینتر لوکال
                                {
                                    // The KIOSK branch and the else branch below do the same work:
                                    // a sample order from Helper.testPrintSecretary is passed to a
                                    // new PrintReportCustomer.
                                    OrderInfo orderInfo = Helper.testPrintSecretary(localPrinter.printer_id);
                                    DateTime createdAt = Helper.UTCToLocal(orderInfo.created_at);
                                    string tempPrintedDate = Helper.UTCToLocal(createdAt, '/');
                                    new PrintReportCustomer(this, localPrinter, orderInfo, createdAt, tempPrintedDate);
                                }
                            }
                        }
                        // invoice
                        else
                        {
                            // Reached for any other type, including a null type when the id is not
                            // found in printerInit.printers.
                            for (int i = 0; i < Program.RnadSetting.localPrinterInfos.Count; i++)
                            {
                                LocalPrinterInfo localPrinter = Program.RnadSetting.localPrinterInfos[i];
                                if (systemPrinterName == localPrinter.local_name) // نام پرینتر لوکال
                                {
                                    OrderInfo orderInfo = Helper.testPrintSecretary(localPrinter.printer_id);
                                    DateTime createdAt = Helper.UTCToLocal(orderInfo.created_at);
                                    string tempPrintedDate = Helper.UTCToLocal(createdAt, '/');
                                    new PrintReportCustomer(this, localPrinter, orderInfo, createdAt, tempPrintedDate);
                                }
                            }
                        }
                    }
                }
            }
        }

        private void OpenPrinterProperties(string printerName)
        {
            // Starts printui through rundll32 with /p /n, which opens the properties sheet of the
            // named printer. Double quotes are removed from the name so it stays one quoted
            // argument, and a null name becomes an empty string. A failure to start the process is
            // shown in a message box.
            try
            {
                // Open printer properties dialog
                Process.Start("rundll32.exe", "printui.dll,PrintUIEntry /p /n \"" + (printerName ?? "").Replace("\"", "") + "\"");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region setIPS_CALLER_ID
        private void listBoxCallerIdIp_DoubleClick(object sender, EventArgs e)
        {
            // Removes the entry equal to the selected item from caller_id_ips, together with its
            // caller_id_ip_health entry, then from the list box. The break means only the first
            // match is removed. With nothing selected, SelectedItem is null, no entry matches and
            // nothing changes.
            if (Program.RnadSetting.caller_id_ips != null)
            {
                for (int i = 0; i < Program.RnadSetting.caller_id_ips.Count; i++)
                {
                    if (Program.RnadSetting.caller_id_ips[i].Equals(((ListBox)sender).SelectedItem))
                    {
                        string removedIp = Program.RnadSetting.caller_id_ips[i];
                        Program.RnadSetting.caller_id_ips.RemoveAt(i);
                        // Clean up health tracking for removed IP
                        if (Program.RnadSetting.caller_id_ip_health != null &&
                            Program.RnadSetting.caller_id_ip_health.ContainsKey(removedIp))
                        {
                            Program.RnadSetting.caller_id_ip_health.Remove(removedIp);
                        }
                        ((ListBox)sender).Items.Remove(((ListBox)sender).SelectedItem);
                        break;
                    }
                }
            }
        }

        private void btn_addToListBoxCallerIdIp_Click(object sender, EventArgs e)
        {
            // Adding is refused with a warning until settings mark a caller-ID connection as
            // present.
            if (!Program.RnadSetting.isConnectedToCallerID)
            {
                MessageBox.Show(GlobalString.caller_id_required_to_add_ip, GlobalString.error, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // AddValidCallerIdIP decides validity and does the adding. The text box is cleared
            // only on success, so a rejected address stays there for correction.
            if (AddValidCallerIdIP(tb_addIpToCallerId.Text))
                tb_addIpToCallerId.Text = "";
            else MessageBox.Show(GlobalString.ip_is_wrong, GlobalString.error, MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }

        #endregion

        #region callerId

        private void dgv_callerIdInfo_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the header row reports RowIndex -1 and is ignored.
            if (e.RowIndex < 0) return;

            // Cell 3 is the phone number, in the column order used by the insert methods below.
            var cell = dgv_callerIdInfo.Rows[e.RowIndex].Cells[3];
            if (cell != null && cell.Value != null)
            {
                string phoneNumber = cell.Value.ToString();
                // Clipboard.SetText throws on an empty string, so empty numbers are skipped.
                if (!string.IsNullOrEmpty(phoneNumber))
                {
                    Clipboard.SetText(phoneNumber);
                }
            }
        }

        private DataGridView dgv_callerIdInfo
        {
            // Every grid access in this file goes through this property to dgv_callerId2Info.
            get { return dgv_callerId2Info; }
        }

        private void InitializeCallerIdGrid()
        {
        }

        private void dgv_callerIdInfo_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            DataGridViewRow row = dgv_callerIdInfo.Rows[e.RowIndex];
            // Clicks in any column other than play and download fall through and do nothing.
            string colName = dgv_callerIdInfo.Columns[e.ColumnIndex].Name;

            // Identify by column name (survives designer edits and cell layout changes)
            if (colName == Main.COL_PLAY)
            {
                HandleCallerIdPlay(row);
                return;
            }
            if (colName == Main.COL_DOWNLOAD)
            {
                HandleCallerIdDownload(row);
                return;
            }
        }

        private void HandleCallerIdPlay(DataGridViewRow row)
        {
            try
            {
                // Rows inserted by this file always carry a CallerIdLogEntry in Tag. A row without
                // one gives a null path and shows the not-found message.
                CallerIdLogEntry logEntry = row.Tag as CallerIdLogEntry;
                string recordingPath = logEntry?.recording_path;

                if (string.IsNullOrEmpty(recordingPath) || !File.Exists(recordingPath))
                {
                    MessageBox.Show("فایل ضبط شده یافت نشد.", GlobalString.error, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Hands the recording's file path itself to Process.Start. Any exception is logged
                // through Helper.saveLog and reported in a message box.
                Process.Start(recordingPath);
            }
            catch (Exception ex)
            {
                Helper.saveLog("HandleCallerIdPlay Error: " + ex.Message, TypeExceptionless.EXCEPTION, ex);
                MessageBox.Show("خطا در پخش فایل ضبط شده.", GlobalString.error, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void HandleCallerIdDownload(DataGridViewRow row)
        {
            try
            {
                CallerIdLogEntry logEntry = row.Tag as CallerIdLogEntry;
                string recordingPath = logEntry?.recording_path;

                if (string.IsNullOrEmpty(recordingPath) || !File.Exists(recordingPath))
                {
                    MessageBox.Show("فایل ضبط شده یافت نشد.", GlobalString.error, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // explorer.exe with /select, opens the folder that holds the file with the file
                // highlighted. The path is quoted so spaces in it do not split the argument.
                string argument = "/select, \"" + recordingPath + "\"";
                Process.Start("explorer.exe", argument);
            }
            catch (Exception ex)
            {
                Helper.saveLog("HandleCallerIdDownload Error: " + ex.Message, TypeExceptionless.EXCEPTION, ex);
                MessageBox.Show("خطا در باز کردن پوشه.", GlobalString.error, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Helper method to safely insert rows into DataGridView
        /// </summary>
        public void addCallerIdLog(CallerIdLogEntry logEntry, bool fromFile = false)
        {
            // BeginInvoke needs a window handle, so entries that arrive before the handle exists
            // are dropped, not queued.
            if (!this.IsHandleCreated)
                return;

            if (this.InvokeRequired)
            {
                try
                {
                    // Re-enters this method on the UI thread with the same arguments. There
                    // InvokeRequired is false, so the row work below runs. The calling thread
                    // returns at once without waiting.
                    this.BeginInvoke((MethodInvoker)delegate
                    {
                        addCallerIdLog(logEntry, fromFile);
                    });
                }
                catch (InvalidOperationException)
                {
                    // Form disposed between IsHandleCreated check and BeginInvoke
                }
                return;
            }

            // Check if this is a missed call event (only when not from file)
            if (logEntry.event_type == CallerIdEventType.MissedCall && !fromFile)
            {
                // Find the last row with same phone number and device/line
                UpdateToMissedCall(logEntry);
                // Live missed-call events never add a row here; UpdateToMissedCall either converts
                // an existing row or inserts its own. Missed entries loaded from file skip this
                // branch and are added as ordinary rows.
                return;
            }

            // Status text and color
            string statusText;
            System.Drawing.Color rowColor;
            string description;

            // Entries from file are styled from their stored log_type, so a saved Successful or
            // Missed call keeps its status, description and color. Live entries are styled from
            // event_type, with the fixed received-number description and the same green that
            // GetColorFromLogType gives Incoming.
            if (fromFile)
            {
                statusText = GetStatusTextFromLogType(logEntry.log_type);
                description = GetDescriptionFromLogType(logEntry);
                rowColor = GetColorFromLogType(logEntry.log_type);
            }
            else
            {
                statusText = GetStatusTextFromEventType(logEntry.event_type);
                description = "شماره تماس گیرنده دریافت شد";
                rowColor = System.Drawing.Color.FromArgb(200, 255, 200);
            }

            // Show action buttons only for POSCallerID source
            string playText = (logEntry.source == CallerIdSource.POSCallerID) ? "▶" : "";
            // The play and download text appear for POSCallerID entries even when recording_path
            // is empty. In that case the click handlers report the file as not found.
            string downloadText = (logEntry.source == CallerIdSource.POSCallerID) ? "⬇" : "";

            // Add new row (DataGridView cells in order)
            dgv_callerIdInfo.Rows.Insert(0, new object[]
            {
                logEntry.device_index,                              // دستگاه
                logEntry.line_index,                                // خط
                statusText,                                          // وضعیت
                logEntry.phone_number ?? "",                         // شماره
                logEntry.timestamp.ToString("yyyy/MM/dd HH:mm:ss"),  // تاریخ
                playText,                                            // Button column - play (empty for other sources)
                downloadText,                                        // Button column - download (empty for other sources)
                description                                          // توضیحات
            });

            // Inserting at index 0 keeps the newest row on top, which is also the first row the
            // update methods reach when they scan from index 0. The object array must follow the
            // grid's column order.
            DataGridViewRow newRow = dgv_callerIdInfo.Rows[0];
            newRow.DefaultCellStyle.BackColor = rowColor;
            // The update methods match rows by this entry's device_index, line_index and log_type,
            // and they change the entry in place.
            newRow.Tag = logEntry; // Store log entry in Tag for row click handling
        }

        /// <summary>
        /// Convert a matching INCOMING row to MISSED, or add a new MISSED row.
        /// </summary>
        private void UpdateToMissedCall(CallerIdLogEntry logEntry)
        {
            // Scans from the top, so the newest Incoming row for the same device and line is
            // converted. The phone number is not compared; only device and line are.
            for (int i = 0; i < dgv_callerIdInfo.Rows.Count; i++)
            {
                DataGridViewRow row = dgv_callerIdInfo.Rows[i];
                var tag = row.Tag as CallerIdLogEntry;

                if (tag != null &&
                    tag.device_index == logEntry.device_index &&
                    tag.line_index == logEntry.line_index &&
                    tag.log_type == CallLogType.Incoming)
                {
                    // Cell indices match the column order:
                    // 0 device_index, 1 line_index, 2 status, 3 phone, 4 timestamp,
                    // 5 play, 6 download, 7 description.
                    row.Cells[2].Value = "تماس از دست رفته";
                    // With ring_count 4, the description is the ring-count text with 4 inserted.
                    // With no count, it is the plain not-answered text.
                    row.Cells[COL_DESCRIPTION].Value = logEntry.ring_count.HasValue
                        ? $"پس از {logEntry.ring_count} بوق پاسخ داده نشد"
                        : "پاسخ داده نشد";
                    row.DefaultCellStyle.BackColor = GetColorFromLogType(CallLogType.Missed);

                    // Changing the tag's log_type takes this row out of later Incoming searches,
                    // so another missed or answered event on the line will not convert it again.
                    tag.log_type = CallLogType.Missed;
                    tag.ring_count = logEntry.ring_count;
                    return;
                }
            }

            // Not found — insert a new MISSED row
            string missedPhone = logEntry.phone_number ?? "";
            // No Incoming row exists for this device and line, for example because it was already
            // converted or the grid was empty. A new top row is added with the same texts and
            // color as the conversion path.
            string missedStatus = "تماس از دست رفته";
            string missedDescription = logEntry.ring_count.HasValue
                ? $"پس از {logEntry.ring_count} بوق پاسخ داده نشد"
                : "پاسخ داده نشد";
            string missedPlay = (logEntry.source == CallerIdSource.POSCallerID) ? "▶" : "";
            string missedDownload = (logEntry.source == CallerIdSource.POSCallerID) ? "⬇" : "";

            dgv_callerIdInfo.Rows.Insert(0, new object[]
            {
                logEntry.device_index,
                logEntry.line_index,
                missedStatus,
                missedPhone,
                logEntry.timestamp.ToString("yyyy/MM/dd HH:mm:ss"),
                missedPlay,
                missedDownload,
                missedDescription
            });

            DataGridViewRow newRow = dgv_callerIdInfo.Rows[0];
            newRow.DefaultCellStyle.BackColor = GetColorFromLogType(CallLogType.Missed);
            newRow.Tag = logEntry;
        }

        /// <summary>
        /// Called when call is answered - convert INCOMING to SUCCESSFUL
        /// </summary>
        public void updateToSuccessfulCall(short deviceIndex, short lineIndex, int durationSeconds, string phoneNumber)
        {
            // Same pattern as addCallerIdLog: the call is dropped before the handle exists, and
            // otherwise re-runs on the UI thread.
            if (!this.IsHandleCreated)
                return;

            if (this.InvokeRequired)
            {
                try
                {
                    this.BeginInvoke((MethodInvoker)delegate
                    {
                        updateToSuccessfulCall(deviceIndex, lineIndex, durationSeconds, phoneNumber);
                    });
                }
                catch (InvalidOperationException)
                {
                    // Form disposed between IsHandleCreated check and BeginInvoke
                }
                return;
            }

            // Find the INCOMING row for this device/line
            for (int i = 0; i < dgv_callerIdInfo.Rows.Count; i++)
            {
                // Matching uses device and line only; phoneNumber is used only if a new row must
                // be created.
                DataGridViewRow row = dgv_callerIdInfo.Rows[i];
                CallerIdLogEntry logEntry = row.Tag as CallerIdLogEntry;

                if (logEntry != null &&
                    logEntry.device_index == deviceIndex &&
                    logEntry.line_index == lineIndex &&
                    logEntry.log_type == CallLogType.Incoming)
                {
                    // Update the row to SUCCESSFUL
                    row.Cells[2].Value = "تماس موفق";
                    row.Cells[COL_DESCRIPTION].Value = FormatDuration(durationSeconds);
                    // The same light blue that GetColorFromLogType returns for Successful.
                    row.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(200, 230, 255);

                    // Update the log entry
                    logEntry.log_type = CallLogType.Successful;
                    logEntry.duration_seconds = durationSeconds;

                    return;
                }
            }

            // If no INCOMING row found, log as SUCCESSFUL directly
            CallerIdLogEntry successEntry = new CallerIdLogEntry(
                deviceIndex,
                lineIndex,
                 Model.CallerIdEventType.HookOn,
                phoneNumber
            );
            // The fallback entry is built with the HookOn event type and tagged TechnoCaller, so
            // it shows no play or download text. The displayed time is the current local time, not
            // a value read from the entry.
            successEntry.log_type = CallLogType.Successful;
            successEntry.duration_seconds = durationSeconds;
            successEntry.source = CallerIdSource.TechnoCaller;

            // Add new row
            dgv_callerIdInfo.Rows.Insert(0, new object[]
            {
                deviceIndex,                    // دستگاه
                lineIndex,                      // خط
                "تماس موفق",                   // وضعیت
                phoneNumber ?? "",              // شماره
                DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"), // تاریخ
                "",                             // Button column - play (empty for TechnoCaller)
                "",                             // Button column - download (empty for TechnoCaller)
                FormatDuration(durationSeconds) // مدت مکالمه
            });

            DataGridViewRow newRow = dgv_callerIdInfo.Rows[0];
            newRow.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(200, 230, 255);
            newRow.Tag = successEntry; // Store log entry in Tag for row click handling
        }

        /// <summary>
        /// Called when call is answered (HookOn for POSCallerID) - convert INCOMING to 'تماس موفق'
        /// </summary>
        public void updateToSuccessfulCall(short deviceIndex, short lineIndex, int durationSeconds, string phoneNumber, CallerIdSource source, string recordingPath)
        {
            // Behaves like the four-argument overload, but also writes source and recording_path
            // onto the entry and can show action buttons.
            if (!this.IsHandleCreated)
                return;

            if (this.InvokeRequired)
            {
                try
                {
                    this.BeginInvoke((MethodInvoker)delegate
                    {
                        updateToSuccessfulCall(deviceIndex, lineIndex, durationSeconds, phoneNumber, source, recordingPath);
                    });
                }
                catch (InvalidOperationException)
                {
                    // Form disposed between IsHandleCreated check and BeginInvoke
                }
                return;
            }

            // Find the INCOMING row for this device/line
            for (int i = 0; i < dgv_callerIdInfo.Rows.Count; i++)
            {
                DataGridViewRow row = dgv_callerIdInfo.Rows[i];
                CallerIdLogEntry logEntry = row.Tag as CallerIdLogEntry;

                if (logEntry != null &&
                    logEntry.device_index == deviceIndex &&
                    logEntry.line_index == lineIndex &&
                    logEntry.log_type == CallLogType.Incoming)
                {
                    // Update the row to 'تماس موفق'
                    row.Cells[2].Value = "تماس موفق";
                    row.Cells[COL_DESCRIPTION].Value = FormatDuration(durationSeconds);
                    row.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(200, 230, 255);

                    // Update the log entry
                    logEntry.log_type = CallLogType.Successful;
                    logEntry.duration_seconds = durationSeconds;
                    // recording_path and source are overwritten even when the new values are null
                    // or empty.
                    logEntry.recording_path = recordingPath;
                    logEntry.source = source;

                    // Update action buttons for POSCallerID source
                    if (source == CallerIdSource.POSCallerID && !string.IsNullOrEmpty(recordingPath))
                    {
                        // Button text is only ever added here. When the source is not POSCallerID,
                        // or no path was given, whatever the cells already hold is left in place.
                        DataGridViewCell playCell = row.Cells[Main.COL_PLAY];
                        DataGridViewCell downloadCell = row.Cells[Main.COL_DOWNLOAD];

                        if (playCell != null) playCell.Value = "▶";
                        if (downloadCell != null) downloadCell.Value = "⬇";
                    }

                    return;
                }
            }

            // If no INCOMING row found, log as 'تماس موفق' directly
            CallerIdLogEntry successEntry = new CallerIdLogEntry(
                deviceIndex,
                lineIndex,
                 Model.CallerIdEventType.HookOn,
                phoneNumber,
                null,
                (short)Math.Min(durationSeconds, 32767)
            );
            // The constructor's last argument is a short, so the duration is capped at 32767
            // before the cast. For example, 40000 seconds becomes 32767 there, while
            // duration_seconds keeps the full 40000.
            successEntry.log_type = CallLogType.Successful;
            successEntry.duration_seconds = durationSeconds;
            successEntry.source = source;
            successEntry.recording_path = recordingPath;

            // Show action buttons only for POSCallerID source
            string playText = (source == CallerIdSource.POSCallerID && !string.IsNullOrEmpty(recordingPath)) ? "▶" : "";
            // Unlike addCallerIdLog, the button text here also requires a non-empty recording
            // path.
            string downloadText = (source == CallerIdSource.POSCallerID && !string.IsNullOrEmpty(recordingPath)) ? "⬇" : "";

            // Add new row
            dgv_callerIdInfo.Rows.Insert(0, new object[]
            {
                deviceIndex,                    // دستگاه
                lineIndex,                      // خط
                "تماس موفق",                   // وضعیت
                phoneNumber ?? "",              // شماره
                DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"), // تاریخ
                playText,                       // Button column - play
                downloadText,                   // Button column - download
                FormatDuration(durationSeconds) // مدت مکالمه
            });

            DataGridViewRow newRow = dgv_callerIdInfo.Rows[0];
            newRow.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(200, 230, 255);
            newRow.Tag = successEntry; // Store log entry in Tag for row click handling
        }

        /// <summary>
        /// Mark the INCOMING row as 'تماس از دست رفته', or add a new missed row for TechnoCaller.
        /// </summary>
        public void updateToMissedCall(short deviceIndex, short lineIndex, string phoneNumber)
        {
            // Distinct from the private UpdateToMissedCall above. This public version takes
            // device, line and number, changes only the status and color of a matched row, and
            // leaves that row's description cell as it was.
            if (!this.IsHandleCreated)
                return;

            if (this.InvokeRequired)
            {
                try
                {
                    this.BeginInvoke((MethodInvoker)delegate
                    {
                        updateToMissedCall(deviceIndex, lineIndex, phoneNumber);
                    });
                }
                catch (InvalidOperationException)
                {
                    // Form disposed between IsHandleCreated check and BeginInvoke
                }
                return;
            }

            // Find the INCOMING row for this device/line
            for (int i = 0; i < dgv_callerIdInfo.Rows.Count; i++)
            {
                DataGridViewRow row = dgv_callerIdInfo.Rows[i];
                CallerIdLogEntry logEntry = row.Tag as CallerIdLogEntry;

                if (logEntry != null &&
                    logEntry.device_index == deviceIndex &&
                    logEntry.line_index == lineIndex &&
                    logEntry.log_type == CallLogType.Incoming)
                {
                    // Update the row to 'تماس از دست رفته'
                    row.Cells[2].Value = "تماس از دست رفته";
                    // The same light red that GetColorFromLogType returns for Missed.
                    row.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(255, 200, 200);

                    // Update the log entry
                    logEntry.log_type = CallLogType.Missed;

                    return;
                }
            }

            // If no INCOMING row found, log as MISSED directly
            CallerIdLogEntry missedEntry = new CallerIdLogEntry(
                deviceIndex,
                lineIndex,
                 Model.CallerIdEventType.MissedCall,
                phoneNumber
            );
            // The fallback entry uses the MissedCall event type and the TechnoCaller source, with
            // an empty description and no button text.
            missedEntry.log_type = CallLogType.Missed;
            missedEntry.source = CallerIdSource.TechnoCaller;

            // Add new row - no action buttons for TechnoCaller missed calls
            dgv_callerIdInfo.Rows.Insert(0, new object[]
            {
                deviceIndex,                     // دستگاه
                lineIndex,                       // خط
                "تماس از دست رفته",             // وضعیت
                phoneNumber ?? "",               // شماره
                DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"), // تاریخ
                "",                              // Button column - play (empty for TechnoCaller)
                "",                              // Button column - download (empty for TechnoCaller)
                ""                               // توضیحات
            });

            DataGridViewRow newRow = dgv_callerIdInfo.Rows[0];
            newRow.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(255, 200, 200);
            newRow.Tag = missedEntry; // Store log entry in Tag for row click handling
        }

        /// <summary>
        /// Format duration in Persian: "مدت مکالمه: X ثانیه" / "مدت مکالمه: X دقیقه و Y ثانیه" / "مدت مکالمه: X ساعت و Y دقیقه"
        /// </summary>
        private string FormatDuration(int totalSeconds)
        {
            // Worked examples: 45 gives the seconds-only form, and 125 gives 2 minutes and 5
            // seconds. 3725 gives 62 minutes, which becomes 1 hour and 2 minutes, dropping the 5
            // seconds. Values below 60, including negative ones, take the seconds-only form.
            if (totalSeconds < 60)
                return $"مدت مکالمه: {totalSeconds} ثانیه";

            int minutes = totalSeconds / 60;
            int seconds = totalSeconds % 60;

            if (minutes < 60)
                return $"مدت مکالمه: {minutes} دقیقه و {seconds} ثانیه";

            int hours = minutes / 60;
            minutes = minutes % 60;
            return $"مدت مکالمه: {hours} ساعت و {minutes} دقیقه";
        }

        /// <summary>
        /// Map CallerIdEventType to Persian status text
        /// </summary>
        private string GetStatusTextFromEventType(CallerIdEventType eventType)
        {
            // Only MissedCall gets its own text. CallerIdReceived and every other event type,
            // HookOn included, show the incoming text.
            switch (eventType)
            {
                case CallerIdEventType.CallerIdReceived:
                    return "تماس ورودی";
                case CallerIdEventType.MissedCall:
                    return "تماس از دست رفته";
                default:
                    return "تماس ورودی";
            }
        }

        /// <summary>
        /// Map CallLogType to Persian status text
        /// </summary>
        private string GetStatusTextFromLogType(CallLogType logType)
        {
            // Used for entries loaded from file; an unknown log type falls back to the incoming
            // text.
            switch (logType)
            {
                case CallLogType.Incoming:
                    return "تماس ورودی";
                case CallLogType.Successful:
                    return "تماس موفق";
                case CallLogType.Missed:
                    return "تماس از دست رفته";
                default:
                    return "تماس ورودی";
            }
        }

        /// <summary>
        /// Map CallLogType to Persian description text
        /// </summary>
        private string GetDescriptionFromLogType(CallerIdLogEntry logEntry)
        {
            // A Successful entry with no stored duration gets a plain answered text instead of a
            // formatted duration. Unknown types get an empty description.
            switch (logEntry.log_type)
            {
                case CallLogType.Incoming:
                    return "شماره تماس گیرنده دریافت شد";
                case CallLogType.Successful:
                    return logEntry.duration_seconds.HasValue
                        ? FormatDuration(logEntry.duration_seconds.Value)
                        : "تماس پاسخ داده شد";
                case CallLogType.Missed:
                    return logEntry.ring_count.HasValue
                        ? $"پس از {logEntry.ring_count} بوق پاسخ داده نشد"
                        : "پاسخ داده نشد";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Map CallLogType to row color
        /// </summary>
        private System.Drawing.Color GetColorFromLogType(CallLogType logType)
        {
            // The same three ARGB values are also written directly in addCallerIdLog and the
            // update methods above. Keep them matching when changing a color here.
            switch (logType)
            {
                case CallLogType.Missed:
                    return System.Drawing.Color.FromArgb(255, 200, 200); // Light red
                case CallLogType.Incoming:
                    return System.Drawing.Color.FromArgb(200, 255, 200); // Light green
                case CallLogType.Successful:
                    return System.Drawing.Color.FromArgb(200, 230, 255); // Light blue
                default:
                    return System.Drawing.Color.White;
            }
        }

        #endregion
    }
}
