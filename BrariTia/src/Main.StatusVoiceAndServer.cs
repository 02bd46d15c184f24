/*
 * Provides the main form's handlers for caller ID device rows, settings check boxes and text
 * boxes, pager voice playback, connection status and the local static-file server. Device and line
 * status updates can arrive on any thread; they are marshalled to the UI thread and kept as one
 * CallerIdDeviceStatus row per device-line key in an owner-drawn list box. Settings handlers write
 * straight into Program.RnadSetting as the user edits. Connection callbacks set the status label
 * text, the form color and the reconnecting panel through ShowProgress and HideProgress. The
 * server part starts and stops ServeStaticFile and can move it to a new port, rewriting netsh
 * forwarding, firewall and URL reservation entries and rolling them back if the new port fails.
 */
using BrariTia.Model;
using BrariTia.myClass;
using brarifen;
using Newtonsoft.Json;
using SocketIOClient;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Management;
using System.Media;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Web;
using System.Windows.Forms;
using static System.Windows.Forms.DataFormats;
using Action = System.Action;
using DrawingImage = System.Drawing.Image;
using Font = System.Drawing.Font;
using Timer = System.Timers.Timer;
using static BrariTia.Main;
namespace BrariTia
{
    public partial class Main : myClass.BaseForm, CallerIdRes, OfflineOrderInterFace
    {
        /// <summary>
        /// Every update is marshalled to the UI thread, then the matching row is found by its key
        /// and replaced by a new status object. The new object merges the incoming values with the
        /// old row's phone number and ring count.
        /// </summary>
        public void updateDeviceStatus(short deviceIndex, short lineIndex, DeviceLineStatus status, string phoneNumber = null, short ringCount = 0)
        {
            // Before the window handle exists nothing can be posted to the UI thread, so the
            // update is dropped rather than queued.
            if (!IsHandleCreated) return;

            if (InvokeRequired)
            {
                try
                {
                    // Re-enters this method on the UI thread with the same arguments. If the
                    // handle is destroyed between the check above and this call, BeginInvoke
                    // throws InvalidOperationException; it is ignored and the update is lost.
                    BeginInvoke(new Action(() => updateDeviceStatus(deviceIndex, lineIndex, status, phoneNumber, ringCount)));
                }
                catch (System.InvalidOperationException) { }
                return;
            }

            // Find existing device+line in listBox
            string deviceKey = string.Format("{0}-{1}", deviceIndex, lineIndex);
            int existingIndex = -1;
            CallerIdDeviceStatus existing = null;

            for (int i = 0; i < listBox_callerIDDevice.Items.Count; i++)
            {
                var item = listBox_callerIDDevice.Items[i] as CallerIdDeviceStatus;
                if (item != null && item.Key == deviceKey)
                {
                    existingIndex = i;
                    existing = item;
                    break;
                }
            }

            // Create or update status
            // HookOn/HookOff/Connected → number empty
            // Ringing/Answering with no number and row was MissedCall → number empty (wait for CallerID)
            // Other statuses → preserve previous number
            bool clearNumber = status == DeviceLineStatus.HookOn ||
                status == DeviceLineStatus.HookOff ||
                status == DeviceLineStatus.Connected ||
                ((status == DeviceLineStatus.Ringing || status == DeviceLineStatus.Answering) &&
                 string.IsNullOrEmpty(phoneNumber) &&
                 existing != null &&
                 existing.Status == DeviceLineStatus.MissedCall);
            // Worked merge: the old row is Ringing with number "1234" and ring count 2, and the
            // new status is Answering with a null number and ringCount 0. clearNumber is false, so
            // the number stays "1234" and the ring count stays 2. If the old row had been
            // MissedCall, the number would become "".
            var newStatus = new CallerIdDeviceStatus
            {
                DeviceIndex = deviceIndex,
                LineIndex = lineIndex,
                Status = status,
                PhoneNumber = clearNumber ? "" :
                    (!string.IsNullOrEmpty(phoneNumber) ? phoneNumber :
                        (existing != null ? existing.PhoneNumber : null)),
                RingCount = ringCount > 0 ? ringCount :
                    (existing != null ? existing.RingCount : (short)0)
            };

            if (existingIndex >= 0)
            {
                // Assigning through the indexer swaps the whole row object, so the merged values
                // above are all that carry over from the previous row.
                listBox_callerIDDevice.Items[existingIndex] = newStatus;
            }
            else
            {
                // Rows for new device-line pairs are appended at the end. Only updates to an
                // existing row get the single-row invalidation below.
                listBox_callerIDDevice.Items.Add(newStatus);
            }

            // Paint immediately - only invalidate this row, no full redraw
            if (existingIndex >= 0)
                listBox_callerIDDevice.Invalidate(listBox_callerIDDevice.GetItemRectangle(existingIndex));
        }

        /// <summary>
        /// Removes every line row that belongs to the given device, using the same UI-thread
        /// marshalling and dropped-update rules as updateDeviceStatus.
        /// </summary>
        public void removeDevice(short deviceIndex)
        {
            if (!IsHandleCreated) return;

            if (InvokeRequired)
            {
                try
                {
                    BeginInvoke(new Action(() => removeDevice(deviceIndex)));
                }
                catch (System.InvalidOperationException) { }
                return;
            }

            // Remove all entries for this device from ListBox
            for (int i = listBox_callerIDDevice.Items.Count - 1; i >= 0; i--)
            {
                // The loop runs from the last index down so that RemoveAt does not shift rows that
                // have not been checked yet.
                var item = listBox_callerIDDevice.Items[i] as CallerIdDeviceStatus;
                if (item != null && item.DeviceIndex == deviceIndex)
                {
                    listBox_callerIDDevice.Items.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Removes the single row for one device-line pair, marshalled to the UI thread in the same
        /// way as the other row updates.
        /// </summary>
        public void removeLine(short deviceIndex, short lineIndex)
        {
            if (!IsHandleCreated) return;

            if (InvokeRequired)
            {
                try
                {
                    BeginInvoke(new Action(() => removeLine(deviceIndex, lineIndex)));
                }
                catch (System.InvalidOperationException) { }
                return;
            }

            // Remove specific device-line entry
            string lineKey = string.Format("{0}-{1}", deviceIndex, lineIndex);
            for (int i = listBox_callerIDDevice.Items.Count - 1; i >= 0; i--)
            {
                var item = listBox_callerIDDevice.Items[i] as CallerIdDeviceStatus;
                if (item != null && item.Key == lineKey)
                {
                    listBox_callerIDDevice.Items.RemoveAt(i);
                    // Stopping after the first match is enough because updateDeviceStatus adds a
                    // row only when no row with that key exists.
                    break;
                }
            }
        }

        /// <summary>
        /// Owner-draw handler that paints each status row in its status color. Anything in the list
        /// that is not a CallerIdDeviceStatus is drawn as plain black text.
        /// </summary>
        private void listBox_callerIDDevice_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Skip event when Items.Clear() is called (ListBox resets SelectedIndex to -1 and BeginUpdate/EndUpdate
            // trigger DrawItem with stale Bounds). Also guard against out-of-range index after clear.
            if (e.Index < 0 || listBox_callerIDDevice.Items.Count == 0 || e.Index >= listBox_callerIDDevice.Items.Count)
                return;

            // Draws the default background first. For status rows, the fill below then covers the
            // whole bounds, including any selection highlight.
            e.DrawBackground();

            // Get the status object from the ListBox item
            var statusItem = listBox_callerIDDevice.Items[e.Index] as CallerIdDeviceStatus;
            if (statusItem != null)
            {
                // Fill background with status color
                using (var bgBrush = new SolidBrush(statusItem.StatusColor))
                {
                    // StatusColor comes from the row object, so changing a row's status changes
                    // its color the next time it is drawn.
                    e.Graphics.FillRectangle(bgBrush, e.Bounds);
                }

                // Draw text with contrasting color
                using (var textBrush = new SolidBrush(
                    (statusItem.Status == DeviceLineStatus.MissedCall ||
                     statusItem.Status == DeviceLineStatus.HookOff ||
                     statusItem.Status == DeviceLineStatus.Dialing)
                    ? Color.White : Color.Black))
                {
                    // Text is white for MissedCall, HookOff and Dialing rows and black for every
                    // other status.
                    e.Graphics.DrawString(
                        statusItem.DisplayText,
                        e.Font,
                        textBrush,
                        e.Bounds
                    );
                }
            }
            else
            {
                // Fallback for non-status items
                e.Graphics.DrawString(
                    listBox_callerIDDevice.Items[e.Index]?.ToString() ?? "",
                    e.Font,
                    Brushes.Black,
                    e.Bounds
                );
            }

            // The focus rectangle is drawn last so that it sits on top of the status fill.
            e.DrawFocusRectangle();
        }
        /// <summary>
        /// Loads up to 100 recent caller ID log entries from the log manager into the list, one at
        /// a time, through addCallerIdLog.
        /// </summary>
        private void LoadCallerIdLogsToListBox()
        {
            try
            {
                var logs = CallerIdLogManager.Instance.GetRecentLogs(100);

                if (logs != null && logs.Count > 0)
                {
                    // Each entry is handed to addCallerIdLog with true as its second argument, in
                    // the order GetRecentLogs returns them.
                    foreach (var log in logs)
                        addCallerIdLog(log, true);
                }
            }
            catch (Exception ex)
            {
                // A failure part way through is logged, and the entries already added stay in the
                // list.
                Helper.saveLog("LoadCallerIdLogsToListBox Error: " + ex.Message, TypeExceptionless.LOG, ex);
            }
        }
        
        /// <summary>
        /// Refreshes the caller ID label with the configured caller ID server IP.
        /// </summary>
        public void callerIdStatusChange()
        {
            setIpsToLblCallerId_CallerIdIp(Program.RnadSetting.server_ip_caller_id);
        }
        private void tb_cityCode_TextChanged(object sender, EventArgs e)
        {
            Program.RnadSetting.city_code = tb_cityCode.Text.ToString();
        }
        private void cb_showOperator_CheckedChanged(object sender, EventArgs e)
        {
            Program.RnadSetting.show_operator = cb_showOperator.Checked;
        }
        /// <summary>
        /// The scale setting that gets written depends on type_print: "HTML" writes the p1 value,
        /// "RDLC" the p2 value, and any other value p3. For example, typing 12 while type_print is
        /// "RDLC" sets scale_provider_p2 to 12. Text that is not an integer leaves the setting
        /// unchanged.
        /// </summary>
        private void tbScaleFontSizeProvider_TextChanged(object sender, EventArgs e)
        {
            if (int.TryParse(((System.Windows.Forms.TextBox)sender).Text, out int size))
            {
                if (Program.RnadSetting.type_print == "HTML")
                {
                    Program.RnadSetting.scale_provider_p1 = size;
                }
                else if (Program.RnadSetting.type_print == "RDLC")
                {
                    Program.RnadSetting.scale_provider_p2 = size;
                }
                else
                {
                    Program.RnadSetting.scale_provider_p3 = size;
                }
            }
        }
        /// <summary>
        /// Follows the same type_print branching as the font scale handler, for the provider
        /// products scale.
        /// </summary>
        private void tbScaleProductSizeProvider_TextChanged(object sender, EventArgs e)
        {
            if (int.TryParse(((System.Windows.Forms.TextBox)sender).Text, out int size))
            {
                if (Program.RnadSetting.type_print == "HTML")
                {
                    Program.RnadSetting.scale_provider_products_p1 = size;
                }
                else if (Program.RnadSetting.type_print == "RDLC")
                {
                    Program.RnadSetting.scale_provider_products_p2 = size;
                }
                else
                {
                    Program.RnadSetting.scale_provider_products_p3 = size;
                }
            }
        }
        /// <summary>
        /// Follows the same type_print branching, for the secretary font scale.
        /// </summary>
        private void tbScaleFontSizeSecretary_TextChanged(object sender, EventArgs e)
        {
            if (int.TryParse(((System.Windows.Forms.TextBox)sender).Text, out int size))
            {
                if (Program.RnadSetting.type_print == "HTML")
                {
                    Program.RnadSetting.scale_secretary_p1 = size;
                }
                else if (Program.RnadSetting.type_print == "RDLC")
                {
                    Program.RnadSetting.scale_secretary_p2 = size;
                }
                else
                {
                    Program.RnadSetting.scale_secretary_p3 = size;
                }
            }
        }
        /// <summary>
        /// Follows the same type_print branching, for the secretary products scale.
        /// </summary>
        private void tbScaleProductSizeSecretary_TextChanged(object sender, EventArgs e)
        {
            if (int.TryParse(((System.Windows.Forms.TextBox)sender).Text, out int size))
            {
                if (Program.RnadSetting.type_print == "HTML")
                {
                    Program.RnadSetting.scale_secretary_products_p1 = size;
                }
                else if (Program.RnadSetting.type_print == "RDLC")
                {
                    Program.RnadSetting.scale_secretary_products_p2 = size;
                }
                else
                {
                    Program.RnadSetting.scale_secretary_products_p3 = size;
                }
            }
        }
        /// <summary>
        /// Text that is not an integer is ignored, so the setting keeps the last value that parsed.
        /// The same rule applies to the three margin handlers below.
        /// </summary>
        private void tb_marginRightProvider_TextChanged(object sender, EventArgs e)
        {
            if (int.TryParse(((System.Windows.Forms.TextBox)sender).Text, out int size))
            {
                Program.RnadSetting.printer_spacefrom_right_provider = size;
            }
        }
        private void tb_marginLeftProvider_TextChanged(object sender, EventArgs e)
        {
            if (int.TryParse(((System.Windows.Forms.TextBox)sender).Text, out int size))
            {
                Program.RnadSetting.printer_spacefrom_left_provider = size;
            }
        }

        private void tb_marginRightCustomer_TextChanged(object sender, EventArgs e)
        {
            if (int.TryParse(((System.Windows.Forms.TextBox)sender).Text, out int size))
            {
                Program.RnadSetting.printer_spacefrom_right_customer = size;
            }
        }

        private void tb_marginLeftCustomer_TextChanged(object sender, EventArgs e)
        {
            if (int.TryParse(((System.Windows.Forms.TextBox)sender).Text, out int size))
            {
                Program.RnadSetting.printer_spacefrom_left_customer = size;
            }
        }

        private void btn_referralPanel_Click(object sender, EventArgs e)
        {
            // These four buttons each build an https URL from the configured domain plus a fixed
            // panel path and pass it to Process.Start.
            Process.Start("https://" + Program.RnadSetting.domain + "/panel/referral");
        }

        private void btn_todayOrders_Click(object sender, EventArgs e)
        {
            Process.Start("https://" + Program.RnadSetting.domain + "/panel/management/orders/success-orders");
        }

        private void btn_products_Click(object sender, EventArgs e)
        {
            Process.Start("https://" + Program.RnadSetting.domain + "/panel/management/products");
        }

        private void btn_secretaryPanel_Click(object sender, EventArgs e)
        {
            Process.Start("https://" + Program.RnadSetting.domain + "/panel/secretary");
        }

        /// <summary>
        /// Raises the pager number by one, writes it back to the text box and speaks the new
        /// number. The upper limit is 999.
        /// </summary>
        private void btn_plusOneAndPlayPagerVoice_Click(object sender, EventArgs e)
        {
            // Worked bounds: 998 becomes 999 and is spoken; at 999 the sum 1000 fails the check
            // and nothing happens. Text that does not parse is also ignored here, and no error is
            // shown.
            if (int.TryParse(tb_numberPagerVoice.Text, out int number) && number + 1 <= 999)
            {
                tb_numberPagerVoice.Text = (number + 1).ToString();
                // Both play buttons are passed to Speak along with the number.
                playVoicePager.Speak(number + 1, btn_playPagerVoice, btn_plusOneAndPlayPagerVoice);
            }
        }

        /// <summary>
        /// Speaks the number currently in the text box, but only once a voice language has been
        /// selected.
        /// </summary>
        private void btn_playPagerVoice_Click(object sender, EventArgs e)
        {
            if (int.TryParse(tb_numberPagerVoice.Text, out int number))
            {
                // Only "FARSI" and "TURKI" count as usable languages. Any other value, including
                // an empty one, shows the download prompt instead of speaking.
                if ((Program.RnadSetting.pager_lang_speech != "FARSI" &&
                    Program.RnadSetting.pager_lang_speech != "TURKI"))
                {
                    Helper.showError(this, GlobalString.please_download_language_first);
                    return;
                }
                playVoicePager.Speak(number, btn_playPagerVoice, btn_plusOneAndPlayPagerVoice);
            }
            else
            {
                Helper.showError(this, GlobalString.entered_number_invalid);
            }
        }

        private void cb_playNumberSound_CheckedChanged(object sender, EventArgs e)
        {
            Program.RnadSetting.pager_play_number_sound = ((System.Windows.Forms.CheckBox)sender).Checked;
        }

        private void cb_2secSpaceAtEnd_CheckedChanged(object sender, EventArgs e)
        {
            Program.RnadSetting.pager_play2sec_space_at_end = ((System.Windows.Forms.CheckBox)sender).Checked;
        }

        private void tb_numberPagerVoice_TextChanged(object sender, EventArgs e)
        {
            // The raw text is stored even when it is not a valid number.
            Program.RnadSetting.pager_number = ((System.Windows.Forms.TextBox)sender).Text;
        }

        private void cb_selectVoiceDeliveryMan_SelectedIndexChanged(object sender, EventArgs e)
        {
            Program.RnadSetting.pager_notif_sound_name = cb_selectVoiceDeliveryMan.Text;
        }

        /// <summary>
        /// Plays the selected notification sound from the notification directory. A missing file
        /// does nothing.
        /// </summary>
        private void btn_playNotif_Click(object sender, EventArgs e)
        {
            // The file name is the configured sound name with ".wav" appended.
            var path = dircetoryNotif.ToString() + "//" + Program.RnadSetting.pager_notif_sound_name + ".wav";
            if (File.Exists(path))
            {
                try
                {
                    // SoundPlayer.Play returns without waiting for the sound to finish. Any
                    // exception from loading or playing is swallowed.
                    SoundPlayer soundPlayer = new SoundPlayer(path);
                    soundPlayer.Play();
                }
                catch { }
            }
        }

        private void cb_hereYouAreAtLast_CheckedChanged(object sender, EventArgs e)
        {
            Program.RnadSetting.pager_play_here_you_are_at_last = ((System.Windows.Forms.CheckBox)sender).Checked;
        }

        private void cb_selectAlarmNotification_SelectedIndexChanged(object sender, EventArgs e)
        {
            Program.RnadSetting.select_sound_notification = cb_selectAlarmNotification.Text;
        }

        private void cb_selectPagerAlarmDingAtFirst_SelectedIndexChanged(object sender, EventArgs e)
        {
            Program.RnadSetting.pager_select_sound_ding_at_first = cb_selectPagerAlarmDingAtFirst.Text;
        }

        /// <summary>
        /// Attaches the progress bar, registers what to do when the download finishes and starts
        /// the Persian voice download.
        /// </summary>
        private void btn_downloadPersianVoice_Click(object sender, EventArgs e)
        {
            // Update the download instance with the progress bar component
            downloadFilePersian.progressBar = pb_donwloadPersianVoice;

            // When the zip file already exists, the button text is changed to the reopen message,
            // but the download below is still started.
            if (File.Exists(downloadFilePersian.saveZipFileTo))
            {
                btn_downloadPersianVoice.Text = GlobalString.for_use_reopen_app;
            }

            // Set up callback for after download completes
            downloadFilePersian.downloadActions = () =>
            {
                var item = new NameValue("FARSI", GlobalString.pager_language_farsi);

                // Update UI from the main thread
                Helper.SetVisibilityInvoker(btn_downloadPersianVoice, false);
                Helper.AddItemToComboBoxInvoker(cb_selectVocieLanguage, item);
                // Selects index 0, the first entry in the combo box, which is not necessarily the
                // item that was just added.
                Helper.SelectedIndexComboBoxInvoker(cb_selectVocieLanguage, 0);
            };
            downloadFilePersian.startDownload(false);
        }
        /// <summary>
        /// Same flow as the Persian download, using the Turkish download object, progress bar and
        /// language item.
        /// </summary>
        private void btn_downloadTurkiVoice_Click(object sender, EventArgs e)
        {
            // Update the download instance with the progress bar component
            downloadFileTurki.progressBar = pb_downloadTurkiVoice;

            if (File.Exists(downloadFileTurki.saveZipFileTo))
            {
                btn_downloadTurkiVoice.Text = GlobalString.for_use_reopen_app;
            }
            // Set up callback for after download completes
            downloadFileTurki.downloadActions = () =>
            {
                var item = new NameValue("TURKI", GlobalString.pager_language_turki);

                // Update UI from the main thread
                Helper.SetVisibilityInvoker(btn_downloadTurkiVoice, false);
                Helper.AddItemToComboBoxInvoker(cb_selectVocieLanguage, item);
                Helper.SelectedIndexComboBoxInvoker(cb_selectVocieLanguage, 0);
            };
            downloadFileTurki.startDownload(false);
        }

        private void cb_selectVocieLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo items are cast to NameValue, and the stored language is the item's name
            // field, such as "FARSI" or "TURKI".
            string lang = ((NameValue)cb_selectVocieLanguage.SelectedItem).name;
            Program.RnadSetting.pager_lang_speech = lang;
        }

        private void btn_previousVoicePlay_Click(object sender, EventArgs e)
        {
            // Lowers the number by one without speaking it, and never below 0.
            if (int.TryParse(tb_numberPagerVoice.Text, out int number) && number - 1 >= 0)
            {
                tb_numberPagerVoice.Text = (number - 1).ToString();
            }
        }

        private void btn_nextVoicePlay_Click(object sender, EventArgs e)
        {
            // Raises the number by one without speaking it, and never above 999.
            if (int.TryParse(tb_numberPagerVoice.Text, out int number) && number + 1 <= 999)
            {
                tb_numberPagerVoice.Text = (number + 1).ToString();
            }
        }

        private void cb_locationAddress_CheckedChanged(object sender, EventArgs e)
        {
            Program.RnadSetting.show_address_location = cb_locationAddress.Checked;
        }

        private void cb_manualAddress_CheckedChanged(object sender, EventArgs e)
        {
            Program.RnadSetting.show_address_manual = cb_manualAddress.Checked;
        }
        /// <summary>
        /// Rebuilds the POS terminal grid from scratch on the UI thread. A null list leaves the
        /// grid empty.
        /// </summary>
        private void UpdatePosTerminalGrid(List<PosTerminal> terminals)
        {
            this.InvokeIfRequired(() =>
            {
                dgv_PFSAllPos.Rows.Clear();
                if (terminals == null) return;

                foreach (var terminal in terminals)
                {
                    // Values are passed in grid column order. Null strings are shown as empty
                    // cells, and the last cell holds the test button caption.
                    int rowIndex = dgv_PFSAllPos.Rows.Add(
                        terminal.model_name ?? "",
                        terminal.color ?? "",
                        terminal.psp_name ?? "",
                        terminal.is_initialized,
                        terminal.ip_address ?? "",
                        terminal.port,
                        GlobalString.pos_test_button
                    );

                    // Store terminal ID in row tag
                    dgv_PFSAllPos.Rows[rowIndex].Tag = terminal.id;
                }
            });
        }
        /// <summary>
        /// The toman and rial options exclude each other. Checking this box unchecks the rial box,
        /// which raises that box's CheckedChanged and sets replace_toman_with_rial to false.
        /// </summary>
        private void cb_showPriceInToman_CheckedChanged(object sender, EventArgs e)
        {
            Program.RnadSetting.replace_rial_with_toman = cb_showPriceInToman.Checked;
            if (Program.RnadSetting.replace_rial_with_toman)
            {
                cb_showPriceInRial.Checked = false;
            }
        }

        /// <summary>
        /// Mirror of the toman handler: checking rial unchecks toman through the same cascade.
        /// </summary>
        private void cb_showPriceInRial_CheckedChanged(object sender, EventArgs e)
        {
            Program.RnadSetting.replace_toman_with_rial = cb_showPriceInRial.Checked;
            if (Program.RnadSetting.replace_toman_with_rial)
            {
                cb_showPriceInToman.Checked = false;
            }
        }

        private void btn_callerIdServerIP_Click(object sender, EventArgs e)
        {
            Helper.GetCallerIdVer();
        }

        private void cb_showPriceInProvider_CheckedChanged(object sender, EventArgs e)
        {
            Program.RnadSetting.show_price_in_provider = cb_showPriceInProvider.Checked;
        }

        private void cb_mergeTotalPrice_CheckedChanged(object sender, EventArgs e)
        {
            Program.RnadSetting.merge_tax_and_price = cb_mergeTotalPrice.Checked;
        }

        private void cb_showJust3NumberOfOrderCode_CheckedChanged(object sender, EventArgs e)
        {
            Program.RnadSetting.show_just_3_number_of_order_code_secretary = cb_showJust3NumberOfOrderCode.Checked;
        }

        private void cb_showJust3NumberOfOrderCodeProviders_CheckedChanged(object sender, EventArgs e)
        {
            Program.RnadSetting.show_just_3_number_of_order_code_provider = cb_showJust3NumberOfOrderCodeProviders.Checked;
        }

        private void cb_showBarcode_CheckedChanged(object sender, EventArgs e)
        {
            Program.RnadSetting.show_barcode = cb_showBarcode.Checked;
        }

        private void cb_showBranchName_CheckedChanged(object sender, EventArgs e)
        {
            Program.RnadSetting.show_branch_name = cb_showBranchName.Checked;
        }

        /// <summary>
        /// Runs when the connection comes up. It refreshes the local IP label, shows the connected
        /// text and color, records the DNS list index in use and hides the reconnecting panel.
        /// Calls made during form closing or after disposal are ignored, and errors are swallowed.
        /// </summary>
        public void OnConnected()
        {
            if (isFormClosing || this.IsDisposed || !this.IsHandleCreated) return;
            try
            {
                Helper.RefreshFirstIP();
                setIpsToLblCallerId_MyIp(firstIPFinded);
                Helper.SetTextControlInvoker(labelStatusConnection, GlobalString.connected);
                Helper.SetColorControlInvoker(this, ColorOnline);
                // Keeps the index of the DNS list entry that was current when the connection
                // succeeded.
                lastIndexOfDnsListSelected = Program.indexOfDnsList;
                HideProgress();
            }
            catch { }
        }
        /// <summary>
        /// Shows the reconnecting state. Nothing is shown in offline mode or while the form is
        /// closing or disposed.
        /// </summary>
        public void onReconnecting()
        {
            if (Program.RnadSetting.is_offline) return;
            if (isFormClosing || this.IsDisposed || !this.IsHandleCreated) return;
            try
            {
                Helper.SetTextControlInvoker(labelStatusConnection, GlobalString.reconnecting);
                Helper.SetColorControlInvoker(this, ColorReconnecting);
                ShowProgress();
            }
            catch { }
        }
        /// <summary>
        /// Unlike OnConnected and OnDisconnected, this handler and the status handlers below have
        /// no closing or disposed guard. They rely on the Helper invoker calls and ShowProgress or
        /// HideProgress.
        /// </summary>
        public void onInitUserInfo()
        {
            Helper.SetTextControlInvoker(labelStatusConnection, GlobalString.connect_and_wait_for_init_printer);
            Helper.SetColorControlInvoker(this, ColorReconnecting);
            ShowProgress();
        }
        public void OnOffline()
        {
            Helper.SetTextControlInvoker(labelStatusConnection, GlobalString.offline);
            Helper.SetColorControlInvoker(this, ColorOffline);
            HideProgress();
        }
        public void OnError()
        {
            Helper.SetTextControlInvoker(labelStatusConnection, GlobalString.connection_error);
            Helper.SetColorControlInvoker(this, ColorDisconnected);
            ShowProgress();
        }
        public void OnTimeOut()
        {
            Helper.SetTextControlInvoker(labelStatusConnection, GlobalString.connection_time_out);
            Helper.SetColorControlInvoker(this, ColorDisconnected);
            ShowProgress();
        }
        public void OnDisconnected()
        {
            if (isFormClosing || this.IsDisposed || !this.IsHandleCreated) return;
            try
            {
                Helper.SetTextControlInvoker(labelStatusConnection, GlobalString.disconnected);
                Helper.SetColorControlInvoker(this, ColorDisconnected);
                ShowProgress();
            }
            catch { }
        }
        /// <summary>
        /// Shows the reconnecting panel and starts its animation timer. It does nothing in offline
        /// mode, while the form is closing or disposed, or when the panel control is null.
        /// </summary>
        public void ShowProgress()
        {
            if (isFormClosing || this.IsDisposed || !this.IsHandleCreated) return;
            try
            {
                if (gb_mi_chechInternet != null && !Program.RnadSetting.is_offline)
                {
                    Helper.SetVisibilityInvoker(gb_mi_chechInternet, true);
                    if (animationTimerReconnecting != null)
                    {
                        if (this.InvokeRequired)
                        {
                            // The timer start is posted to the UI thread when called from another
                            // thread. Exceptions inside the posted action are swallowed.
                            this.BeginInvoke(new Action(() =>
                            {
                                try { animationTimerReconnecting.Start(); } catch { }
                            }));
                        }
                        else
                        {
                            animationTimerReconnecting.Start();
                        }
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Hides the reconnecting panel, stops the animation timer and hides the progress bar,
        /// using the same guards as ShowProgress.
        /// </summary>
        public void HideProgress()
        {
            if (isFormClosing || this.IsDisposed || !this.IsHandleCreated) return;
            try
            {
                if (gb_mi_chechInternet != null && !Program.RnadSetting.is_offline)
                {
                    Helper.SetVisibilityInvoker(gb_mi_chechInternet, false);
                    if (animationTimerReconnecting != null)
                    {
                        if (this.InvokeRequired)
                        {
                            // The stop and the progress bar change both run on the UI thread,
                            // because the progress bar's Visible property is set directly here.
                            this.BeginInvoke(new Action(() =>
                            {
                                try 
                                { 
                                    animationTimerReconnecting.Stop();
                                    pb_mi_autoDns.Visible = false; // Hide Windows ProgressBar
                                } 
                                catch { }
                            }));
                        }
                        else
                        {
                            animationTimerReconnecting.Stop();
                            pb_mi_autoDns.Visible = false; // Hide Windows ProgressBar
                        }
                    }
                    else
                    {
                        // With no timer, the progress bar is still hidden.
                        pb_mi_autoDns.Visible = false; // Hide Windows ProgressBar
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Sets the server button and label text from is_run_owin_server, so it must be called
        /// after that flag changes.
        /// </summary>
        public void setTextForServer()
        {
            if (Program.RnadSetting.is_run_owin_server)
            {
                Helper.SetTextControlInvoker(btn_runOWINServer, GlobalString.owin_stop_server);
                Helper.SetTextControlInvoker(lbl_activeDeactiveOWINServer, GlobalString.owin_server_started_click_to_stop);
            }
            else
            {
                Helper.SetTextControlInvoker(btn_runOWINServer, GlobalString.owin_start_server);
                Helper.SetTextControlInvoker(lbl_activeDeactiveOWINServer, GlobalString.owin_server_stopped_click_to_start);
            }
        }

        /// <summary>
        /// Starts the current ServeStaticFile instance, stores whether it started in the setting
        /// and refreshes the button text. It returns that same result.
        /// </summary>
        private bool StartOWINServer()
        {
            bool ok = serveStaticFile.Start();
            Program.RnadSetting.is_run_owin_server = ok;
            setTextForServer();
            return ok;
        }

        /// <summary>
        /// Tries to start the server once. If that fails and the first-time auto installer has
        /// already run, it reruns the network setup in the background and retries once.
        /// </summary>
        private void StartOWINServerWithRecovery()
        {
            if (StartOWINServer())
                return;

            if (Program.RnadSetting.isFirstTimeAutoInstallerExecuted)
            {
                Helper.saveLog("OWIN Server: Start failed, attempting network re-setup", TypeExceptionless.LOG);
                Helper.SafeExecuteAsync(async () =>
                {
                    var setupOk = await prepareNetSharingOfflinePanel();
                    if (setupOk)
                    {
                        // The retry uses a fresh ServeStaticFile instance instead of restarting
                        // the one that failed.
                        serveStaticFile = new ServeStaticFile();
                        bool secondTry = serveStaticFile.Start();
                        Program.RnadSetting.is_run_owin_server = secondTry;
                        // The label update is sent to the UI thread because this runs inside the
                        // background task.
                        this.InvokeIfRequired(() => setTextForServer());
                        
                        if (secondTry)
                        {
                            Helper.saveLog("OWIN Server: Started successfully after network re-setup", TypeExceptionless.LOG);
                        }
                        else
                        {
                            Helper.saveLog("OWIN Server: Still failed after network re-setup", TypeExceptionless.WARNING);
                        }
                    }
                    else
                    {
                        Helper.saveLog("OWIN Server: Network re-setup failed", TypeExceptionless.WARNING);
                    }
                }, "StartOWINServerWithRecovery");
            }
        }

        /// <summary>
        /// Stops the server and clears the running flag before refreshing the button text.
        /// </summary>
        private void StopOWINServer()
        {
            serveStaticFile.Stop();
            Program.RnadSetting.is_run_owin_server = false;
            setTextForServer();
        }

        /// <summary>
        /// Moves the local server to newPort. It stops the server, replaces the port forwarding,
        /// firewall and URL reservation entries through netsh, then starts a fresh server. If that
        /// start fails, it restores the old entries and port. Only one change runs at a time.
        /// </summary>
        private async Task RestartOWINServerWithNewPortAsync(string newPort)
        {
            // Check if another port change is already in progress
            lock (_portChangeLock)
            {
                // The flag is checked and set under the lock, so a second call made while a change
                // is running returns at once. That early return skips the finally block, which is
                // correct because this call never set the flag.
                if (_isPortChangeInProgress)
                {
                    return;
                }
                _isPortChangeInProgress = true;
            }

            try
            {
                var oldPort = Program.RnadSetting.local_server_offline_port;
                
                if (oldPort == newPort)
                {
                    return;
                }

                // Only a valid port number may go into the netsh commands
                int portNumber;
                // NumberStyles.None accepts digits only. "8080" passes; "+80", " 80" and "70000"
                // are rejected, and the method returns with nothing changed.
                if (!int.TryParse(newPort, NumberStyles.None, CultureInfo.InvariantCulture, out portNumber) || portNumber < 1 || portNumber > 65535)
                {
                    return;
                }

                // Show progress to user
                SetTextAutoInstaller(GlobalString.owin_changing_port + ": " + oldPort + " → " + newPort);

                // Stop server
                bool wasRunning = Program.RnadSetting.is_run_owin_server;
                // wasRunning is recorded before stopping, so the rollback path knows whether to
                // bring the old server back.
                if (Program.RnadSetting.is_run_owin_server)
                {
                    SetTextAutoInstaller(GlobalString.owin_stopping_old_server);
                    StopOWINServer();
                    // Gives the stopped server a second to let go of the port before the rules are
                    // rewritten.
                    await Task.Delay(1000); // Wait for clean stop
                }

                SetTextAutoInstaller(GlobalString.owin_cleanup_old_settings);
                // Remove old port settings
                var deletePortproxyCmd = @"interface portproxy delete v4tov4 listenport=80 listenaddress=127.65.43.65";
                // The four delete commands remove the port-80 forwarding, both named firewall
                // rules and the URL reservation for the old port. Because the rules have fixed
                // names, there is at most one pair of them at any time.
                await new GalvolinHelper().SetNETSHAsync(deletePortproxyCmd);
                
                var deleteFirewallInCmd = @"advfirewall firewall delete rule name=""Galvolin Offline Server In""";
                await new GalvolinHelper().SetNETSHAsync(deleteFirewallInCmd);
                
                var deleteFirewallOutCmd = @"advfirewall firewall delete rule name=""Galvolin Offline Server Out""";
                await new GalvolinHelper().SetNETSHAsync(deleteFirewallOutCmd);
                
                var deleteHttpUrlaclCmd = @"http delete urlacl url=http://+:" + oldPort + "/";
                await new GalvolinHelper().SetNETSHAsync(deleteHttpUrlaclCmd);

                // Save for rollback reference
                Program.RnadSetting.local_server_offline_port_old = oldPort;
                // The setting already holds the new port when the server is recreated. The failure
                // branch below puts oldPort back.
                Program.RnadSetting.local_server_offline_port = newPort;

                SetTextAutoInstaller(GlobalString.owin_setup_new_settings);
                // Setup with new port settings
                var addPortproxyCmd = @"interface portproxy add v4tov4 listenport=80 listenaddress=127.65.43.65 connectport=" + newPort + " connectaddress=127.0.0.1";
                // Forwards the fixed port-80 listener to newPort on loopback, replacing the
                // forwarding that was deleted above.
                await new GalvolinHelper().SetNETSHAsync(addPortproxyCmd);
                
                var addFirewallInCmd = @"advfirewall firewall add rule name=""Galvolin Offline Server In"" dir=in action=allow protocol=TCP localport=" + newPort;
                await new GalvolinHelper().SetNETSHAsync(addFirewallInCmd);
                
                var addFirewallOutCmd = @"advfirewall firewall add rule name=""Galvolin Offline Server Out"" dir=out action=allow protocol=TCP localport=" + newPort;
                await new GalvolinHelper().SetNETSHAsync(addFirewallOutCmd);
                
                var addHttpUrlaclCmd = @"http add urlacl url=http://+:" + newPort + "/ user=EVERYONE";
                // Reserves the http URL prefix on newPort for all users.
                await new GalvolinHelper().SetNETSHAsync(addHttpUrlaclCmd);

                SetTextAutoInstaller(GlobalString.owin_creating_new_server);
                // Recreate and start server
                serveStaticFile = new ServeStaticFile();
                
                // StartOWINServer also writes the running flag and the button text for the new
                // attempt.
                SetTextAutoInstaller(GlobalString.owin_starting_new_server);
                // If the start fails, the port setting and netsh rules are switched back to the old
                // port, the server is restarted there if it was running, and an error is reported.
                bool success = StartOWINServer();


                // Update UI controls safely on main thread
                this.InvokeIfRequired(() =>
                {
                    // The port text box is set to newPort before the result is checked. The
                    // failure branch resets it to oldPort.
                    tb_offline_server_port.Text = newPort;
                });

                if (success)
                {
                    Helper.saveLog("OWIN server port changed successfully: " + oldPort + " → " + newPort, TypeExceptionless.LOG);
                }
                else
                {
                    Helper.saveLog("OWIN server failed to start on new port: " + newPort, TypeExceptionless.WARNING);
                    // Rollback removes the entries created for newPort and then recreates the same
                    // four entries for oldPort, in the same order as the original setup.
                    Program.RnadSetting.local_server_offline_port = oldPort;
                    await new GalvolinHelper().SetNETSHAsync(deletePortproxyCmd);
                    await new GalvolinHelper().SetNETSHAsync(deleteFirewallInCmd);
                    await new GalvolinHelper().SetNETSHAsync(deleteFirewallOutCmd);
                    await new GalvolinHelper().SetNETSHAsync(@"http delete urlacl url=http://+:" + newPort + "/");
                    await new GalvolinHelper().SetNETSHAsync(@"interface portproxy add v4tov4 listenport=80 listenaddress=127.65.43.65 connectport=" + oldPort + " connectaddress=127.0.0.1");
                    await new GalvolinHelper().SetNETSHAsync(@"advfirewall firewall add rule name=""Galvolin Offline Server In"" dir=in action=allow protocol=TCP localport=" + oldPort);
                    await new GalvolinHelper().SetNETSHAsync(@"advfirewall firewall add rule name=""Galvolin Offline Server Out"" dir=out action=allow protocol=TCP localport=" + oldPort);
                    await new GalvolinHelper().SetNETSHAsync(@"http add urlacl url=http://+:" + oldPort + "/ user=EVERYONE");
                    this.InvokeIfRequired(() =>
                    {
                        tb_offline_server_port.Text = oldPort;
                    });
                    // A fresh server is started on the old port only if one was running before the
                    // change. Otherwise the server stays stopped.
                    if (wasRunning)
                    {
                        serveStaticFile = new ServeStaticFile();
                        StartOWINServer();
                    }
                    SetTextAutoInstaller(GlobalString.owin_port_change_error + ": " + newPort);
                    return;
                }
                
                // Reached only when the server started on the new port.
                SetTextAutoInstaller(GlobalString.owin_port_change_success + ": " + newPort);
            }
            catch (Exception ex)
            {
                // An exception at any step leaves the settings and netsh entries as far as that
                // step got. Only the error is logged and shown.
                Helper.saveLog("Error changing OWIN server port", TypeExceptionless.EXCEPTION, ex);
                SetTextAutoInstaller(GlobalString.owin_port_change_error + ": " + ex.Message);
            }
            finally
            {
                // Runs for the early returns inside the try block as well, so a finished or
                // rejected change always frees the next one.
                lock (_portChangeLock)
                {
                    _isPortChangeInProgress = false;
                }
            }
        }


        /// <summary>
        /// Opens the local secretary panel over http on the "local_" host name built from the
        /// configured domain.
        /// </summary>
        private void openBrowserLocalPanel()
        {
            // The current tick count is added as a query value, so each opening uses a distinct
            // URL and a browser cannot serve a cached copy.
            string cachBuster = DateTime.UtcNow.Ticks.ToString();
            // Open local panel in browser with a cache buster
            Process.Start("http://local_" + Program.RnadSetting.domain + "/panel/secretary?v=" + cachBuster);
        }
    }
}
