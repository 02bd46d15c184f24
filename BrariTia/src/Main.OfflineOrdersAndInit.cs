/*
 * Sends locally saved offline orders and POS card-terminal transactions to the server over the
 * socket connection, shows them in the form's grids, and runs the printer initialisation exchange.
 * sendInitInfo emits "init_printer", and the "res_init_printer" handler registered by
 * socketOnInitial checks the reply, stores the printer data, matches saved local printers against
 * installed and server printers, fills the printer grid, registers the remaining socket handlers
 * and only then starts the offline-order, POS transaction and POS backup uploads. Offline orders
 * go out one entry per call: a lock-guarded flag blocks overlapping sends, and a one-shot timer
 * clears it and calls the sender again. Rows are added from any thread through BeginInvoke onto
 * the UI thread. The offline orders file holds JSON object members without their outer braces, so
 * readers add the braces and the writer strips them again.
 */
using BrariTia.myClass;
using BrariTia;
using BrariTia.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using System.Management;
using Newtonsoft.Json;
using SocketIOClient;
using System.Security.AccessControl;
using System.Security.Principal;
using static BrariTia.myClass.FilesHelper;

namespace BrariTia
{
    public partial class Main : BaseForm, CallerIdRes, OfflineOrderInterFace
    {
        /// <summary>
        /// Reads the encrypted offline-orders file and emits its first entry as a "save_order"
        /// event, leaving _isSendingOfflineOrders set until resetSendingOfflineOrderFlag runs,
        /// either from elsewhere or from the timeout armed after the emit.
        /// </summary>
        private void sendOfflineOrderToServer()
        {
            // The flag is checked and set inside one lock, so when two callers race only one of
            // them gets past this block; the other returns at once without sending.
            lock (_sendOfflineOrderLock)
            {
                if (_isSendingOfflineOrders)
                    return;

                // From here on, every exit path must clear the flag through
                // resetSendingOfflineOrderFlag, or, after an emit, leave that to the timeout;
                // otherwise later calls would return at the check above and never send again.
                _isSendingOfflineOrders = true;
            }

            Helper.SafeExecuteAsync(async () =>
            {
                try
                {
                    // Nothing is sent while the is_offline setting is on, even if the socket is
                    // connected; the flag is cleared so a later call can try again.
                    if (_socketManager == null || !_socketManager.IsConnected || Program.RnadSetting.is_offline)
                    {
                        resetSendingOfflineOrderFlag();
                        return;
                    }

                    // An empty or missing result means there are no pending offline orders,
                    // handled just below.
                    string json = FilesHelper.ReadEncryptedFile(Path.Combine(Program.pathFile, Program.cachePath, Program.jsonOfflineOrdersPath));

                    if (string.IsNullOrEmpty(json))
                    {
                        resetSendingOfflineOrderFlag();
                        return;
                    }

                    // The file stores object members only, so braces are added before parsing:
                    // content such as "a":{...},"b":{...} becomes a dictionary with keys a and b.
                    // These keys are the ids DeleteFromOfflineOrderJsonAsync removes.
                    Dictionary<string, object> dicOfflineOrders = Helper.DeserializeFromJson<Dictionary<string, object>>("{" + json + "}");

                    if (dicOfflineOrders == null || dicOfflineOrders.Count == 0)
                    {
                        resetSendingOfflineOrderFlag();
                        return;
                    }

                    // The loop body returns on its first pass, so only the first entry enumerated
                    // is emitted per call and the rest wait for a later call.
                    foreach (var item in dicOfflineOrders)
                    {
                        string data = Helper.SerializeToJson(item.Value);
                        // Each entry's value is serialized again on its own, so the server
                        // receives one order object, not the dictionary.
                        await _socketManager.EmitAsync("save_order", data);
                        // Armed after the emit: if the flag is not cleared within INIT_TIMEOUT_MS,
                        // the timer clears it and calls this method again, which re-reads the file
                        // and emits whatever entry is first then.
                        startSendOfflineOrderTimeout();
                        return;
                    }

                    resetSendingOfflineOrderFlag();
                }
                catch
                {
                    // The flag is cleared before rethrowing so a failed read, parse or emit does
                    // not block every later call; the exception still reaches the SafeExecuteAsync
                    // wrapper.
                    resetSendingOfflineOrderFlag();
                    throw;
                }
            }, "sendOfflineOrderToServer");
        }

        /// <summary>
        /// Clears the sending flag under the same lock used by sendOfflineOrderToServer, then
        /// disarms any pending timeout.
        /// </summary>
        private void resetSendingOfflineOrderFlag()
        {
            lock (_sendOfflineOrderLock)
            {
                _isSendingOfflineOrders = false;
            }
            // Change with Infinite for both due time and period stops a pending callback without
            // disposing the timer; the null-conditional covers the case where no timeout was ever
            // armed.
            _sendOfflineOrderTimeoutTimer?.Change(Timeout.Infinite, Timeout.Infinite);
        }

        /// <summary>
        /// Replaces any earlier timeout with a new one-shot timer, so at most one pending timeout
        /// exists for the offline-order sender at a time.
        /// </summary>
        private void startSendOfflineOrderTimeout()
        {
            // The previous timer is disposed before the field is overwritten; otherwise its
            // callback could still fire and start a second retry.
            _sendOfflineOrderTimeoutTimer?.Dispose();
            // Due time INIT_TIMEOUT_MS with period Timeout.Infinite makes the callback run once;
            // it runs on a thread-pool thread, which is why the retry goes through the same
            // lock-guarded entry point.
            _sendOfflineOrderTimeoutTimer = new System.Threading.Timer(_ =>
            {
                // The log text names a 30 second wait while the actual delay is whatever
                // INIT_TIMEOUT_MS holds.
                Helper.saveLog("sendOfflineOrderToServer timeout - resetting flag after 30s", TypeExceptionless.WARNING, null);
                resetSendingOfflineOrderFlag();
                sendOfflineOrderToServer();
            }, null, INIT_TIMEOUT_MS, Timeout.Infinite);
        }
        /// <summary>
        /// Adds an offline order as the top row of the offline orders grid, callable from any
        /// thread.
        /// </summary>
        public void NewOfflineOrderToGrid(OfflineOrderGrid info)
        {
            // BeginInvoke only queues the insert on the UI thread and does not wait, so the row
            // may not exist yet when this method returns.
            if (dataGridView_offlineOrder.InvokeRequired)
                dataGridView_offlineOrder.BeginInvoke((MethodInvoker)delegate
                {
                    // The value order must match the grid's column order. The delete button
                    // column comes last (its text is the column's), and its handler reads the id
                    // from cell 0.
                    dataGridView_offlineOrder.Rows.Insert(0, info.offline_order_id, info.must_pay, info.type_payment_name, info.user_number, info.user_name, info.address, info.secretary_name, info.foods, info.branch_name, info.disocunt_txt, info.disocunt_amount, info.area_price, info.tax_mount, info.created_date, info.created_time);
                });
            else
                dataGridView_offlineOrder.Rows.Insert(0, info.offline_order_id, info.must_pay, info.type_payment_name, info.user_number, info.user_name, info.address, info.secretary_name, info.foods, info.branch_name, info.disocunt_txt, info.disocunt_amount, info.area_price, info.tax_mount, info.created_date, info.created_time);
        }
        /// <summary>
        /// Trims stored POS transactions with CleanupOldPosTransactionsAsync(5) before loading, so
        /// the grid only shows records that survive that cleanup.
        /// </summary>
        private void LoadPosTransactionsToGrid()
        {
            Helper.SafeExecuteAsync(async () =>
            {
                // The cleanup is awaited so LoadPosTransactions reads the file after it has been
                // trimmed.
                await FilesHelper.CleanupOldPosTransactionsAsync(5);
                var transactions = FilesHelper.LoadPosTransactions();
                // Each record is inserted at row 0, so the last record returned by
                // LoadPosTransactions ends up at the top of the grid.
                foreach (var record in transactions)
                {
                    AddPosTransactionToGrid(record);
                }
            }, "LoadPosTransactionsToGrid");
        }
        /// <summary>
        /// Marshals the insert to the grid's UI thread when called from a socket or task thread;
        /// the row is added asynchronously in that case.
        /// </summary>
        public void AddPosTransactionToGrid(PosTransactionRecord record)
        {
            if (dgv_PFSAllTransaction.InvokeRequired)
            {
                dgv_PFSAllTransaction.BeginInvoke((MethodInvoker)delegate
                {
                    InsertPosTransactionRow(record);
                });
            }
            else
            {
                InsertPosTransactionRow(record);
            }
        }

        /// <summary>
        /// Column positions are relied on elsewhere: UpdateSentStatusInGrid reads orderCode from
        /// cell 0, date from cell 7 and time from cell 8, so this argument order must stay in step
        /// with those indexes.
        /// </summary>
        private void InsertPosTransactionRow(PosTransactionRecord record)
        {
            dgv_PFSAllTransaction.Rows.Insert(0,
                record.orderCode,
                record.status,
                record.trackingID,
                record.reference,
                record.amount,
                record.terminalID,
                record.serialNo,
                record.date,
                record.time,
                record.cardNumber,
                record.message,
                record.sentToServer);
        }

        /// <summary>
        /// Marks a transaction's row as sent, marshalling onto the grid's UI thread when needed.
        /// </summary>
        public void UpdatePosTransactionSentStatus(PosTransactionRecord record)
        {
            if (dgv_PFSAllTransaction.InvokeRequired)
            {
                dgv_PFSAllTransaction.BeginInvoke((MethodInvoker)delegate
                {
                    UpdateSentStatusInGrid(record);
                });
            }
            else
            {
                UpdateSentStatusInGrid(record);
            }
        }

        /// <summary>
        /// Finds the first row whose order code, date and time all equal the record's and ticks its
        /// sent column; when no row matches, nothing changes.
        /// </summary>
        private void UpdateSentStatusInGrid(PosTransactionRecord record)
        {
            foreach (DataGridViewRow row in dgv_PFSAllTransaction.Rows)
            {
                // Order code alone is not enough because several stored records may share one
                // code, so date and time are compared too; Convert.ToInt32 expects cell 0 to hold
                // a value convertible to int.
                if (row.Cells[0].Value != null && Convert.ToInt32(row.Cells[0].Value) == record.orderCode)
                {
                    if (row.Cells[7].Value?.ToString() == record.date && row.Cells[8].Value?.ToString() == record.time)
                    {
                        // The sent column is found by name rather than index; break stops at the
                        // first matching row, so at most one row is updated per call.
                        row.Cells["dgv_col_sentToServer"].Value = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Sends each stored POS transaction not yet marked as sent, then marks it in the file and
        /// in the grid.
        /// </summary>
        private void sendUnsentPosTransactionsToServer()
        {
            Helper.SafeExecuteAsync(async () =>
           {
               if (_socketManager != null && _socketManager.IsConnected)
               {
                   // Only records returned as unsent are sent, so a record that was marked in an
                   // earlier run is not emitted again.
                   var unsentTransactions = FilesHelper.GetUnsentPosTransactions();
                   foreach (var record in unsentTransactions)
                   {
                       // The connection is checked before each record, so a drop part-way stops
                       // the loop and the remaining records stay unsent for a later call.
                       if (!_socketManager.IsConnected)
                           break;

                       // Field names differ between the stored record and the payload: trackingID
                       // goes out as reference_number, reference as trace_number, and the boolean
                       // status becomes the text "success" or "failed".
                       var transaction = new PosTerminalTransaction
                       {
                           shop_id = record.shopId,
                           branch_id = record.branchId,
                           pos_terminal_id = record.posTerminalId,
                           order_id = record.orderCode,
                           amount = record.amountInRial,
                           status = record.status ? "success" : "failed",
                           device_message = record.message,
                           reference_number = record.trackingID,
                           trace_number = record.reference,
                           terminal_number = record.terminalID,
                           transaction_serial = record.serialNo,
                           card_number = record.cardNumber,
                       };

                       // The record is marked as sent only after this emit has completed; if the
                       // emit throws, the marking below is skipped and the record stays unsent.
                       await _socketManager.EmitAsync("pos_terminal_transaction", Helper.SerializeToJson(transaction));
                       // File first, grid second, so the grid never shows a record as sent that
                       // the file still lists as unsent.
                       await FilesHelper.MarkPosTransactionAsSentAsync(record);
                       UpdatePosTransactionSentStatus(record);
                   }
               }
           }, "sendUnsentPosTransactionsToServer");
        }

        /// <summary>
        /// Sends the configured POS terminals once as a "save_pos_terminals" backup, skipping all
        /// work when is_pos_backup_sent is already set.
        /// </summary>
        private void sendPosBackupToServer()
        {
            if (Program.RnadSetting.is_pos_backup_sent)
            {
                return;
            }

            Helper.SafeExecuteAsync(async () =>
            {
                if (_socketManager == null || !_socketManager.IsConnected)
                {
                    return;
                }

                // Starts with the terminal list kept in settings and then adds one entry per
                // built-in provider setting.
                var posData = new List<object>();
                if (Program.RnadSetting.pos_terminals != null)
                {
                    foreach (var terminal in Program.RnadSetting.pos_terminals)
                    {
                        posData.Add(new
                        {
                            terminal_number = terminal.terminal_number,
                            serial_number = terminal.serial_number,
                            model_name = terminal.model_name,
                            psp_name = terminal.psp_name,
                            ip_address = terminal.ip_address,
                            port = terminal.port
                        });
                    }
                }
                // Each provider block below is added when the provider is active or merely has an
                // IP set, so a configured but inactive device is still backed up; null strings
                // become empty strings.
                if (Program.RnadSetting.pos_is_active_irankish || !string.IsNullOrEmpty(Program.RnadSetting.pos_irankish_ip))
                {
                    // Iran Kish is the only provider here sending both a terminal id and a serial
                    // number from settings.
                    posData.Add(new
                    {
                        terminal_number = Program.RnadSetting.pos_irankish_terminal_id ?? "",
                        serial_number = Program.RnadSetting.pos_irankish_serialno ?? "",
                        model_name = "",
                        psp_name = "IRAN_KISH",
                        ip_address = Program.RnadSetting.pos_irankish_ip ?? "",
                        port = Program.RnadSetting.pos_irankish_port
                    });
                }
                if (Program.RnadSetting.pos_is_active_parsian || !string.IsNullOrEmpty(Program.RnadSetting.pos_parsian_ip))
                {
                    posData.Add(new
                    {
                        terminal_number = "",
                        serial_number = "",
                        model_name = "",
                        psp_name = "PARSIAN",
                        ip_address = Program.RnadSetting.pos_parsian_ip ?? "",
                        port = Program.RnadSetting.pos_parsian_port
                    });
                }
                if (Program.RnadSetting.pos_is_active_ap || !string.IsNullOrEmpty(Program.RnadSetting.pos_ap_ip))
                {
                    posData.Add(new
                    {
                        terminal_number = "",
                        serial_number = "",
                        model_name = "",
                        psp_name = "AP",
                        ip_address = Program.RnadSetting.pos_ap_ip ?? "",
                        port = Program.RnadSetting.pos_ap_port
                    });
                }
                if (Program.RnadSetting.pos_is_active_behpardakhtmellat || !string.IsNullOrEmpty(Program.RnadSetting.pos_behpardakhtemellat_ip))
                {
                    posData.Add(new
                    {
                        terminal_number = "",
                        serial_number = "",
                        model_name = "",
                        psp_name = "BEH_PARDAKHTE_MELLAT",
                        ip_address = Program.RnadSetting.pos_behpardakhtemellat_ip ?? "",
                        port = Program.RnadSetting.pos_behpardakhtemellat_port
                    });
                }

                // SEP is sent with a terminal id and a fixed port of 0, since no SEP port setting
                // is read.
                if (Program.RnadSetting.pos_is_active_sep || !string.IsNullOrEmpty(Program.RnadSetting.pos_sep_ip))
                {
                    posData.Add(new
                    {
                        terminal_number = Program.RnadSetting.pos_sep_terminal_id ?? "",
                        serial_number = "",
                        model_name = "",
                        psp_name = "SEP",
                        ip_address = Program.RnadSetting.pos_sep_ip ?? "",
                        port = 0
                    });
                }
                if (Program.RnadSetting.pos_is_active_novin || !string.IsNullOrEmpty(Program.RnadSetting.pos_novin_ip))
                {
                    posData.Add(new
                    {
                        terminal_number = "",
                        serial_number = "",
                        model_name = "",
                        psp_name = "NOVIN",
                        ip_address = Program.RnadSetting.pos_novin_ip ?? "",
                        port = Program.RnadSetting.pos_novin_port
                    });
                }
                // With nothing to back up, the flag is set and saved so this method does nothing
                // on later calls; when the list has entries the flag is left as it is here.
                if (posData.Count == 0)
                {
                    Program.RnadSetting.is_pos_backup_sent = true;
                    // The settings save runs in its own SafeExecuteAsync call and is not awaited
                    // before returning.
                    Helper.SafeExecuteAsync(() => Helper.SaveInternalSettingsAsync(Program.RnadSetting),
                        "SavePosBackupFlag_NoData");
                    return;
                }

                // Payload sent: shop_id, branch_id and the pos_terminals list built above.
                var backupData = new
                {
                    shop_id = Program.RnadSetting.shop_id,
                    branch_id = Program.RnadSetting.branch_id,
                    pos_terminals = posData
                };

                await _socketManager.EmitAsync("save_pos_terminals", Helper.SerializeToJson(backupData));
            }, "sendPosBackupToServer");
        }

        /// <summary>
        /// Adds an order to the top of the registered-orders grid; an orderCodeServer of 0 is
        /// treated as not registered, which colours the row pink and raises the blinking alert.
        /// </summary>
        public void NewRegisteredOrder(OfflineOrderGrid info)
        {
            if (dgv_orderRegistered.InvokeRequired)
                dgv_orderRegistered.BeginInvoke((MethodInvoker)delegate
                {
                    // Same values as the offline grid with the server order code as text at index
                    // 1 and the message as the last cell.
                    dgv_orderRegistered.Rows.Insert(0, info.offline_order_id, info.orderCodeServer.ToString(), info.must_pay, info.type_payment_name, info.user_number, info.user_name, info.address, info.secretary_name, info.foods, info.branch_name, info.disocunt_txt, info.disocunt_amount, info.area_price, info.tax_mount, info.created_date, info.created_time, info.message);
                    // Rows[0] is the row just inserted, since the insert above puts it at index 0.
                    if (info.orderCodeServer == 0)
                    {
                        dgv_orderRegistered.Rows[0].DefaultCellStyle.BackColor = Color.Pink;
                        AlertForUnregisteredOrder();
                    }
                });
            else
            {
                dgv_orderRegistered.Rows.Insert(0, info.offline_order_id, info.orderCodeServer.ToString(), info.must_pay, info.type_payment_name, info.user_number, info.user_name, info.address, info.secretary_name, info.foods, info.branch_name, info.disocunt_txt, info.disocunt_amount, info.area_price, info.tax_mount, info.created_date, info.created_time, info.message);
                if (info.orderCodeServer == 0)
                {
                    dgv_orderRegistered.Rows[0].DefaultCellStyle.BackColor = Color.Pink;
                    AlertForUnregisteredOrder();
                }
            }
        }
        /// <summary>
        /// Brings the offline tabs into view, shows the warning label and blinks it for
        /// MAX_BLINK_COUNT ticks of 500 ms; the Windows Forms timer ticks on the UI thread, so this
        /// must be called there, as NewRegisteredOrder does.
        /// </summary>
        private void AlertForUnregisteredOrder()
        {
            try
            {
                tabControlMain.SelectedTab = tabPageOfflineSetting;
                tabControl_offlineTabs.SelectedTab = tabPage_orderRegistered;
                lbl_alertForOfflineOrderNotRegister.Visible = true;
                // A running blink timer is stopped and disposed first, so a second unregistered
                // order restarts the count instead of adding another timer that toggles the same
                // label.
                if (_timerBlinkUnregisteredOrder != null)
                {
                    _timerBlinkUnregisteredOrder.Stop();
                    _timerBlinkUnregisteredOrder.Dispose();
                }

                // The count is reset for each new alert, so the blinking lasts MAX_BLINK_COUNT ×
                // 500 ms from the latest alert.
                _blinkCount = 0;
                _timerBlinkUnregisteredOrder = new Timer();
                _timerBlinkUnregisteredOrder.Interval = 500;

                _timerBlinkUnregisteredOrder.Tick += (s, args) =>
                {
                    _blinkCount++;

                    // The label's current colour decides the next state: red becomes dark red on
                    // yellow, anything else becomes red on transparent, so the first tick may set
                    // red if the label started in another colour.
                    if (lbl_alertForOfflineOrderNotRegister.ForeColor == Color.Red)
                    {
                        lbl_alertForOfflineOrderNotRegister.ForeColor = Color.DarkRed;
                        lbl_alertForOfflineOrderNotRegister.BackColor = Color.Yellow;
                    }
                    else
                    {
                        lbl_alertForOfflineOrderNotRegister.ForeColor = Color.Red;
                        lbl_alertForOfflineOrderNotRegister.BackColor = Color.Transparent;
                    }

                    // After the last tick the timer is released and the field set to null, and the
                    // label is left red on a transparent background whatever state it was in.
                    if (_blinkCount >= MAX_BLINK_COUNT)
                    {
                        _timerBlinkUnregisteredOrder.Stop();
                        _timerBlinkUnregisteredOrder.Dispose();
                        _timerBlinkUnregisteredOrder = null;

                        lbl_alertForOfflineOrderNotRegister.ForeColor = Color.Red;
                        lbl_alertForOfflineOrderNotRegister.BackColor = Color.Transparent;
                    }
                };
                _timerBlinkUnregisteredOrder.Start();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Handles clicks on the offline orders grid: column 0 deletes an entry and column 1
        /// resends it, each after a confirmation and only when the click lands on the icon.
        /// </summary>
        private void dataGridView_offlineOrder_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            Helper.SafeExecuteAsync(async () =>
            {
                try
                {
                    // RowIndex below zero is the header row, which is ignored.
                    if (e.ColumnIndex == 0 && e.RowIndex >= 0)
                    {
                        // Passing true limits the rectangle to the visible part of the cell, while
                        // the retry branch below passes false and uses the full cell.
                        var bounds = dataGridView_offlineOrder.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                        // Cursor.Position is in screen coordinates at the time the handler runs
                        // and is converted to the grid's client coordinates for the hit test.
                        Point clickPoint = dataGridView_offlineOrder.PointToClient(Cursor.Position);
                        // The icon is taken as a 16 × 16 square centred in the cell: for a cell
                        // with Left 100 and Width 40, iconX is 100 + (40 − 16) / 2 = 112, so
                        // clicks with X from 112 to 128 count.
                        int iconX = bounds.Left + (bounds.Width - 16) / 2;
                        int iconY = bounds.Top + (bounds.Height - 16) / 2;
                        if (clickPoint.X >= iconX && clickPoint.X <= iconX + 16 && clickPoint.Y >= iconY && clickPoint.Y <= iconY + 16)
                        {
                            string idToDelete = null;
                            lock (dataGridView_offlineOrder)
                            {
                                var row = dataGridView_offlineOrder.Rows[e.RowIndex];
                                // A return here leaves the whole async lambda, so no dialog is
                                // shown for the placeholder new row.
                                if (row.IsNewRow)
                                    return;

                                // The entry's key in the offline orders file is read from the
                                // col_offline_idOfjson cell; a row without it cannot be matched to
                                // a file entry and is left alone.
                                string idOfJson = row.Cells["col_offline_idOfjson"].Value?.ToString();
                                if (string.IsNullOrEmpty(idOfJson))
                                    return;

                                DialogResult result = Helper.showQuestion(this, brarifen.GlobalString.do_you_want_to_delete_offline_order);
                                if (result == DialogResult.Yes)
                                {
                                    DataGridViewRow rowToRemove = row;

                                    if (dataGridView_offlineOrder.InvokeRequired)
                                    {
                                        dataGridView_offlineOrder.BeginInvoke((MethodInvoker)(() =>
                                        {
                                            if (!rowToRemove.IsNewRow)
                                                dataGridView_offlineOrder.Rows.Remove(rowToRemove);
                                        }));
                                    }
                                    else
                                    {
                                        if (!rowToRemove.IsNewRow)
                                            dataGridView_offlineOrder.Rows.Remove(rowToRemove);
                                    }

                                    // C# does not allow await inside a lock block, so the id is
                                    // carried out of the lock and the file is updated after it is
                                    // released.
                                    idToDelete = idOfJson;
                                }
                            }
                            // The row is already gone from the grid at this point; if the file
                            // update throws, the catch below logs it and the entry stays in the
                            // file.
                            if (idToDelete != null)
                                await DeleteFromOfflineOrderJsonAsync(idToDelete);
                        }
                    }
                    else if (e.ColumnIndex == 1 && e.RowIndex >= 0)
                    {
                        // Passing false gives the full cell rectangle, even the part scrolled out
                        // of view.
                        var bounds = dataGridView_offlineOrder.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
                        Point clickPoint = dataGridView_offlineOrder.PointToClient(Cursor.Position);

                        int iconX = bounds.Left + (bounds.Width - 16) / 2;
                        int iconY = bounds.Top + (bounds.Height - 16) / 2;
                        if (clickPoint.X >= iconX && clickPoint.X <= iconX + 16 && clickPoint.Y >= iconY && clickPoint.Y <= iconY + 16)
                        {
                            string idToRetry = null;
                            lock (dataGridView_offlineOrder)
                            {
                                var row = dataGridView_offlineOrder.Rows[e.RowIndex];
                                if (row.IsNewRow)
                                    return;

                                string idOfJson = row.Cells["col_offline_idOfjson"].Value?.ToString();
                                if (string.IsNullOrEmpty(idOfJson))
                                    return;

                                DialogResult result = Helper.showQuestion(this, brarifen.GlobalString.are_you_want_to_retry_this_offline_order);
                                if (result == DialogResult.Yes)
                                {
                                    DataGridViewRow rowToRemove = row;

                                    if (dataGridView_offlineOrder.InvokeRequired)
                                    {
                                        dataGridView_offlineOrder.BeginInvoke((MethodInvoker)(() =>
                                        {
                                            if (!rowToRemove.IsNewRow)
                                                dataGridView_offlineOrder.Rows.Remove(rowToRemove);
                                        }));
                                    }
                                    else
                                    {
                                        if (!rowToRemove.IsNewRow)
                                            dataGridView_offlineOrder.Rows.Remove(rowToRemove);
                                    }
                                    // As in the delete branch, the row is removed from the grid
                                    // before the order is resent.
                                    idToRetry = idOfJson;
                                }
                            }
                            if (idToRetry != null)
                            {
                                // The stored entry is fetched through getOfflineJsonAndDelete and
                                // its order info and files are passed to SendOrderGetApiAsync; a
                                // null result would throw here and be logged by the catch below.
                                OfflineOrder offlineOrder = await FilesHelper.getOfflineJsonAndDelete(idToRetry);
                                await Helper.SendOrderGetApiAsync(this, offlineOrder.orderInfo, null, null, offlineOrder.files);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Only the exception message is logged; the grid row removed earlier is not
                    // restored.
                    Helper.saveLog($"Error in dataGridView_offlineOrder_CellContentClick: {ex.Message}");
                }
            }, "dataGridView_offlineOrder_CellContentClick");
        }
        /// <summary>
        /// Removes one entry from the offline orders file by key, keeping the file's brace-less
        /// member format.
        /// </summary>
        private async Task DeleteFromOfflineOrderJsonAsync(string idOfJson)
        {
            // Braces are added because the file holds members only; an empty file gives "{}" and
            // so an empty dictionary.
            string jsontext = "{" + FilesHelper.ReadEncryptedFile(Path.Combine(Program.pathFile, Program.cachePath, Program.jsonOfflineOrdersPath)) + "}";
            Dictionary<string, object> Json = Helper.DeserializeFromJson<Dictionary<string, object>>(jsontext);
            // A key that is not present leaves the dictionary unchanged, but the file is still
            // rewritten.
            if (Json.ContainsKey(idOfJson))
            {
                Json.Remove(idOfJson);
            }
            jsontext = Helper.SerializeToJson(Json);
            // These two steps strip the outer braces again: {"a":1} loses its last character to
            // give {"a":1 and Substring from index 1 gives "a":1; an empty dictionary {} becomes
            // an empty string, which the sender treats as nothing to send.
            jsontext = jsontext.Remove(jsontext.Length - 1);
            jsontext = jsontext.Substring(1, jsontext.Length - 1);
            await FilesHelper.WriteEncryptedFileAsync(Path.Combine(Program.pathFile, Program.cachePath, Program.jsonOfflineOrdersPath), jsontext);
        }
        /// <summary>
        /// Fills the order through fillOfflneOrderRegisterAsync before adding it to the registered
        /// grid, so the grid receives the values as they are after filling.
        /// </summary>
        private async Task AddOfflineOrderToRegisteredOrderAsync(OfflineOrderGrid offlineOrder)
        {
            await Helper.fillOfflneOrderRegisterAsync(offlineOrder);
            NewRegisteredOrder(offlineOrder);
        }
        /// <summary>
        /// Registers the version handlers and the "res_init_printer" handler; every other socket
        /// handler in this file is registered only after a valid init reply arrives.
        /// </summary>
        public void socketOnInitial()
        {
            var socket = GetSafeSocket();
            // Without a socket no handler is registered, so no init reply can be processed.
            if (socket == null)
                return;

            socketOnPrinterVersion();
            socketPanelVersion();

            socket.On("res_init_printer", result =>
            {
                // The init timeout is cancelled first, since a reply has arrived whatever its
                // content.
                CancelInitTimeout();
                string output = result.GetValue<object>(0).ToString();
                // Sets the handler thread's culture to the configured language so resource strings
                // read below, such as the customer printer name, use that language.
                var culture = new System.Globalization.CultureInfo(Program.RnadSetting.lang);
                Thread.CurrentThread.CurrentCulture = culture;
                Thread.CurrentThread.CurrentUICulture = culture;
                GetInitPrinter GetPrinterInit = Helper.DeserializeFromJson<GetInitPrinter>(output);
                // A reply counts as valid only with status true and both shop_info and user_info
                // present; otherwise the server's message is shown and the user is logged out.
                if (GetPrinterInit.status && GetPrinterInit.shop_info != null && GetPrinterInit.user_info != null)
                {
                    printerInit = GetPrinterInit;
                    saveValue(printerInit);
                    // The settings copy is taken before setPrinterInfoToGrid inserts its two extra
                    // entries into printerInit.printers, so it holds only the server's printers.
                    Program.RnadSetting.serverPrinterInfos = new List<PrintersInfo>(printerInit.printers);
                    Program.userInfo = Program.getLoginUserInfo();
                    // Must run before the grid fill, which reads the filtered localPrinterInfos
                    // this call produces.
                    setPrinterInfoValidForGrid();
                    setPrinterInfoToGrid();
                    // These handlers are registered only after a valid init reply, so order,
                    // cancel and alert events before that point have no handler from this file.
                    socketOnAlertPrinter();
                    socketOnPrintOrder();
                    socketOnCancelOrder();
                    socketOnAlertWithTimer();
                    socketOnNameValuePrinter();
                    socketOnGetOrderNotPrinted();
                    socketOnOfflineOrders();
                    socketOnGetOrderFromSecretary();
                    socketOnGetOrderFromKiosk();
                    socketOnPrintAllOrders();
                    socketOnSaveTimePrinter();
                    setViewAfterGetData();
                    InitTimer();
                    // setPrinterInfoToGrid sets this flag to true while filling the grid, and it
                    // is cleared here once the rest of the setup has run.
                    isSetPrinterFormSystem = false;
                    // Runs before pos_terminals is replaced below, so the backup reads the
                    // terminal list already in settings at this point.
                    sendPosBackupToServer();
                    if (GetPrinterInit.pos_terminals != null)
                    {
                        // The terminal list from the reply updates the local server, the grid and
                        // the settings, and the settings are then saved without waiting.
                        Program.localServer.UpdateTerminals(GetPrinterInit.pos_terminals);
                        UpdatePosTerminalGrid(GetPrinterInit.pos_terminals);
                        Program.RnadSetting.pos_terminals = GetPrinterInit.pos_terminals;
                        Helper.SafeExecuteAsync(() => Helper.SaveInternalSettingsAsync(Program.RnadSetting), "SavePosTerminals");
                    }
                    // Both version checks are passed the same panel_version value from the reply.
                    AutoChackAndDownloadOfflinePanel(GetPrinterInit.panel_version);
                    AutoChackPrinterVersion(GetPrinterInit.panel_version);
                    Helper.isMoreThanOneDayToGetSecretaryApis(btn_get_offline_panel_apis, pb_get_offline_panel_apis);
                    // Set before the uploads below start.
                    initUserSocket = true;
                    // Pending offline orders and unsent POS transactions are sent only once the
                    // connection has been initialised.
                    sendOfflineOrderToServer();
                    sendUnsentPosTransactionsToServer();
                    OnConnected();
                }
                else
                {
                    Helper.showError(this, GetPrinterInit.message);
                    logout();
                }
            });
        }

        /// <summary>
        /// Rebuilds localPrinterInfos keeping only entries whose local_name matches an installed
        /// printer exactly and whose printer_id is -1 or appears among the server's printers.
        /// </summary>
        private void setPrinterInfoValidForGrid()
        {
            var installedPrinters = PrinterSettings.InstalledPrinters;
            List<LocalPrinterInfo> printerInfos = new List<LocalPrinterInfo>();
            for (int m = 0; m < Program.RnadSetting.localPrinterInfos.Count; m++)
            {
                bool isVaild = false;
                foreach (String printerName in installedPrinters)
                {
                    // String.Equals here is ordinal and case-sensitive, so a printer renamed only
                    // in letter case no longer matches and is dropped.
                    if (Program.RnadSetting.localPrinterInfos[m].local_name.Equals(printerName))
                    {
                        isVaild = true;
                        break;
                    }
                }
                if (isVaild)
                {
                    // Id -1 is the customer printer that setPrinterInfoToGrid adds locally, so it
                    // is kept without checking the server list.
                    if (Program.RnadSetting.localPrinterInfos[m].printer_id == -1)
                    {
                        printerInfos.Add(Program.RnadSetting.localPrinterInfos[m]);
                    }
                    else
                    {
                        // This loop has no break, so a printer id listed twice by the server adds
                        // the same local entry twice.
                        for (int i = 0; i < printerInit.printers.Count; i++)
                        {
                            // Ids are compared through ToString on both sides.
                            if (Program.RnadSetting.localPrinterInfos[m].printer_id.ToString() == printerInit.printers[i].printer_id.ToString())
                            {
                                for (int j = 0; j < Program.RnadSetting.serverPrinterInfos.Count; j++)
                                {
                                    if (Program.RnadSetting.serverPrinterInfos[j].printer_id == Program.RnadSetting.localPrinterInfos[m].printer_id)
                                    {
                                        // The server's printer name is written into the existing
                                        // local entry, so the objects kept in the new list carry
                                        // the updated server_name.
                                        Program.RnadSetting.localPrinterInfos[m].server_name = Program.RnadSetting.serverPrinterInfos[j].printer_name;
                                        break;
                                    }
                                }
                                printerInfos.Add(Program.RnadSetting.localPrinterInfos[m]);
                            }
                        }
                    }

                }
            }
            // Entries that are not installed or whose id the server no longer lists are dropped
            // here.
            Program.RnadSetting.localPrinterInfos = printerInfos;
        }
        /// <summary>
        /// Adds two extra choices to the server printer list, binds it to the printer combo column
        /// and copies saved settings into matching grid rows.
        /// </summary>
        private void setPrinterInfoToGrid()
        {
            // Each insert goes to index 0, so the final list starts with id -2 (blank name), then
            // id -1 (customer, type SECRETARY), then the server's printers.
            PrintersInfo updatePrinter = new PrintersInfo(-2, "", "");
            PrintersInfo customerPrinter = new PrintersInfo(-1, brarifen.GlobalString.customer, "SECRETARY");
            // A reply without printers still gets the two extra entries.
            if (printerInit.printers == null)
            {
                printerInit.printers = new List<PrintersInfo>();
            }
            printerInit.printers.Insert(0, customerPrinter);
            printerInit.printers.Insert(0, updatePrinter);
            // The column's data source is set on the UI thread; off that thread the assignment is
            // only queued.
            if (this.InvokeRequired)
            {
                this.BeginInvoke((MethodInvoker)delegate
                {
                    printer_name.DataSource = printerInit.printers;
                    printer_name.DisplayMember = "printer_name";
                    printer_name.ValueMember = "printer_id";
                });
            }
            else
            {
                printer_name.DataSource = printerInit.printers;
                printer_name.DisplayMember = "printer_name";
                printer_name.ValueMember = "printer_id";
            }
            isSetPrinterFormSystem = true;

            // Snapshots of both lists are taken so the UI-thread work below iterates fixed copies.
            List<PrintersInfo> localPrintersCopy = printerInit.printers?.ToList();
            List<LocalPrinterInfo> savedPrintersCopy = Program.RnadSetting.localPrinterInfos?.ToList();
            this.InvokeIfRequired(() =>
            {
                // Mono hands the column's list only to rows added later: the rows already there
                // get it here, cell by cell.
                foreach (DataGridViewRow row in dataGridViewPrinter.Rows)
                {
                    var cell = (DataGridViewComboBoxCell)row.Cells[printer_name.Index];
                    cell.DisplayMember = printer_name.DisplayMember;
                    cell.ValueMember = printer_name.ValueMember;
                    cell.DataSource = printer_name.DataSource;
                }
                try
                {
                    // With saved local printers and server printers both present, each saved
                    // printer is paired with each server printer and looked up in the grid by
                    // local name in cell 0.
                    if (localPrintersCopy != null && localPrintersCopy.Count > 0 &&
                        savedPrintersCopy != null && savedPrintersCopy.Count > 0)
                    {
                        for (int i = 0; i < savedPrintersCopy.Count; i++)
                        {
                            for (int j = 0; j < localPrintersCopy.Count; j++)
                            {
                                for (int k = 0; k < dataGridViewPrinter.Rows.Count; k++)
                                {
                                    // Cells 0 to 7 are written below, so a grid with fewer than 8
                                    // columns stops the scan.
                                    if (k >= dataGridViewPrinter.Rows.Count || dataGridViewPrinter.Columns.Count < 8)
                                    {
                                        break;
                                    }
                                    if (dataGridViewPrinter.Rows[k].Cells[0].Value?.ToString() == savedPrintersCopy[i].local_name)
                                    {
                                        // A row gets its saved values only when the saved
                                        // printer's id is one the server lists; every match also
                                        // records firstIPFinded as the printer server IP with
                                        // LocalPrinter as its source.
                                        if (savedPrintersCopy[i].printer_id.ToString() == localPrintersCopy[j].printer_id.ToString())
                                        {
                                            Program.RnadSetting.server_ip_printer = firstIPFinded;
                                            Program.RnadSetting.server_ip_source = ServerIpSource.LocalPrinter;
                                            dataGridViewPrinter.Rows[k].Cells[1].Value = savedPrintersCopy[i].printer_id;
                                            dataGridViewPrinter.Rows[k].Cells[2].Value = savedPrintersCopy[i].isSender;
                                            dataGridViewPrinter.Rows[k].Cells[3].Value = savedPrintersCopy[i].isSalon;
                                            dataGridViewPrinter.Rows[k].Cells[4].Value = savedPrintersCopy[i].isExternal;
                                            dataGridViewPrinter.Rows[k].Cells[5].Value = savedPrintersCopy[i].count;
                                            dataGridViewPrinter.Rows[k].Cells[6].Value = brarifen.GlobalString.btn_test;
                                            // This break leaves only the row scan, so the outer
                                            // loops go on to the next server printer and saved
                                            // printer.
                                            break;
                                        }
                                    }
                                    // Rows passed over during a scan get the settings label in
                                    // cell 7; the matched row skips it in that pass because of the
                                    // break above.
                                    dataGridViewPrinter.Rows[k].Cells[7].Value = brarifen.GlobalString.settings;
                                }
                            }
                        }

                    }
                    else
                    {
                        // Without saved or server printers only the settings label is written to
                        // each row.
                        for (int k = 0; k < dataGridViewPrinter.Rows.Count; k++)
                        {

                            if (dataGridViewPrinter.Columns.Count < 8)
                            {
                                break;
                            }
                            dataGridViewPrinter.Rows[k].Cells[7].Value = brarifen.GlobalString.settings;
                        }
                    }
                }
                catch (ArgumentOutOfRangeException ex)
                {
                    // Only index errors are caught and logged here; other exceptions propagate out
                    // of this block.
                    Helper.saveLog("setPrinterInfoToGrid index error", TypeExceptionless.EXCEPTION, ex);
                }

            });

        }
        /// <summary>
        /// Shows the kiosk dashboard for the KIOSK role and the secretary dashboard for any other
        /// role, so exactly one of the two is visible.
        /// </summary>
        private void setViewAfterGetData()
        {
            Helper.SetVisibilityInvoker(gb_dashboard_kiosk, Program.RnadSetting.user_role == "KIOSK");
            Helper.SetVisibilityInvoker(gb_dashboard_secretary, !(Program.RnadSetting.user_role == "KIOSK"));
        }
        /// <summary>
        /// Emits "init_printer" with the token, printer setting id, language, domain and print
        /// type; the reply is handled by the "res_init_printer" handler from socketOnInitial.
        /// </summary>
        private void sendInitInfo()
        {
            Helper.SafeExecuteAsync(async () =>
            {
                // Nothing is sent without a connected socket manager, so initialisation waits for
                // a later call.
                if (_socketManager == null || !_socketManager.IsConnected)
                {
                    return;
                }

                SendInitPrinter sendInitPrinter = new SendInitPrinter();
                sendInitPrinter.token = Program.RnadSetting.token;
                sendInitPrinter.printer_setting_id = Program.RnadSetting.printer_setting_id;
                sendInitPrinter.lang = Program.RnadSetting.lang;
                sendInitPrinter.domain = Program.RnadSetting.domain;
                sendInitPrinter.type_of_printer_ver = Program.RnadSetting.type_print;
                string data = Helper.SerializeToJson(sendInitPrinter);
                await _socketManager.EmitAsync("init_printer", data);
            }, "sendInitInfo");
        }
        /// <summary>
        /// Shows a new-order notification carrying the order code for each "alert_order" event;
        /// parse or display errors are logged and the event is dropped.
        /// </summary>
        private void socketOnAlertPrinter()
        {
            var socket = GetSafeSocket();
            if (socket == null)
                return;

            socket.On("alert_order", result =>
            {
                try
                {
                    var culture = new System.Globalization.CultureInfo(Program.RnadSetting.lang);
                    Thread.CurrentThread.CurrentCulture = culture;
                    Thread.CurrentThread.CurrentUICulture = culture;
                    string output = result.GetValue<object>(0).ToString();

                    var alertOrders = Helper.DeserializeFromJson<OrderInfo>(output);
                    if (alertOrders != null)
                    {
                        // showNotification plays the sound even when popups are turned off.
                        showNotification(brarifen.GlobalString.new_order, brarifen.GlobalString.order_number + alertOrders.order_code);
                    }
                }
                catch (Exception ex)
                {
                    Helper.saveLog("alert_order socket error", TypeExceptionless.EXCEPTION, ex);
                }
            });
        }
        /// <summary>
        /// Prints the received name/value report on each local printer of type SECRETARY when the
        /// "name_value_print" payload has status true.
        /// </summary>
        private void socketOnNameValuePrinter()
        {
            var socket = GetSafeSocket();
            if (socket == null)
                return;

            socket.On("name_value_print", result =>
            {
                try
                {
                    string output = result.GetValue<object>(0).ToString();

                    var nameValues = Helper.DeserializeFromJson<PrinterNameValue>(output);
                    if (nameValues != null && nameValues.status == true)
                    {
                        var culture = new System.Globalization.CultureInfo(Program.RnadSetting.lang);
                        Thread.CurrentThread.CurrentCulture = culture;
                        Thread.CurrentThread.CurrentUICulture = culture;
                        // Requires a title or at least one name/value pair; when title is null and
                        // nameValues is null, the Count access throws and the catch below logs it.
                        if (nameValues.title != null || nameValues.nameValues.Count > 0)
                        {
                            for (int i = 0; i < Program.RnadSetting.localPrinterInfos.Count; i++)
                            {
                                LocalPrinterInfo localPrinterInfo = Program.RnadSetting.localPrinterInfos[i];
                                if (localPrinterInfo.printer_type == "SECRETARY")
                                {
                                    // One instance is created for each SECRETARY printer and no
                                    // reference is kept.
                                    new PrintReportOrderStatus(this, localPrinterInfo, nameValues);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Helper.saveLog("res_is_need_alert_printer socket error", TypeExceptionless.EXCEPTION, ex);
                }
            });
        }
        /// <summary>
        /// Handles "res_is_need_alert_printer" by printing and announcing late orders, each
        /// depending on its own setting.
        /// </summary>
        private void socketOnAlertWithTimer()
        {
            var socket = GetSafeSocket();
            if (socket == null)
                return;

            socket.On("res_is_need_alert_printer", result =>
            {
                try
                {
                    string output = result.GetValue<object>(0).ToString();

                    var checkOrderNotStudy = Helper.DeserializeFromJson<CheckOrderNotStudy>(output);
                    if (checkOrderNotStudy != null && checkOrderNotStudy.status == true)
                    {
                        var culture = new System.Globalization.CultureInfo(Program.RnadSetting.lang);
                        Thread.CurrentThread.CurrentCulture = culture;
                        Thread.CurrentThread.CurrentUICulture = culture;
                        if (checkOrderNotStudy.order_is_late != null && checkOrderNotStudy.order_is_late.Count > 0)
                        {
                            // Printing depends only on print_notification_in_printer, independent
                            // of the popup setting.
                            if (Program.RnadSetting.print_notification_in_printer)
                            {
                                for (int i = 0; i < Program.RnadSetting.localPrinterInfos.Count; i++)
                                {
                                    LocalPrinterInfo localPrinterInfo = Program.RnadSetting.localPrinterInfos[i];
                                    if (localPrinterInfo.printer_type == "SECRETARY")
                                    {
                                        new PrintReportOrderStatus(this, localPrinterInfo, checkOrderNotStudy.order_is_late);
                                    }
                                }
                            }
                            // Because of this check, the sound in showNotification plays for late
                            // orders only when popups are on, unlike the "alert_order" handler.
                            if (Program.RnadSetting.show_notification)
                            {
                                // Codes are joined with commas and no spaces: late orders 101 and
                                // 102 give "101,102".
                                var order_codes = string.Join(",", checkOrderNotStudy.order_is_late.Select(m => m.order_code).ToArray());
                                showNotification(brarifen.GlobalString.new_order, brarifen.GlobalString.order_numbers + order_codes);
                            }
                        }
                    }

                }
                catch (Exception ex)
                {
                    Helper.saveLog("res_is_need_alert_printer socket error", TypeExceptionless.EXCEPTION, ex);
                }
            });
        }
        /// <summary>
        /// Plays the notification sound on every call, then shows the popup only when
        /// show_notification is on, marshalling to the UI thread when needed.
        /// </summary>
        private void showNotification(String title, String msg)
        {
            playSimpleSound();
            if (Program.RnadSetting.show_notification)
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke((MethodInvoker)delegate
                    {
                        popup.TitleText = title;
                        popup.ContentText = msg;
                        popup.Popup();
                    });
                }
                else
                {
                    popup.TitleText = title;
                    popup.ContentText = msg;
                    popup.Popup();
                }

            }

        }
        /// <summary>
        /// Plays the selected notification sound from the versioned extra\voice\notif folder: a
        /// selection of "bell" resolves to ...\extra\voice\notif\bell.wav.
        /// </summary>
        private void playSimpleSound()
        {
            string subPath = Path.Combine(Program.pathFile, Program.versionDownloadfile.ToString(), "extra", "voice", "notif", Program.RnadSetting.select_sound_notification + ".wav");
            // An empty selection or a missing file plays nothing and raises no error.
            if (Program.RnadSetting.select_sound_notification != "")
            {
                if (File.Exists(subPath))
                {
                    System.Media.SoundPlayer _player = new System.Media.SoundPlayer();
                    _player.SoundLocation = subPath;
                    // SoundPlayer.Play loads and plays on a separate thread, so this returns
                    // without waiting for the sound to finish.
                    _player.Play();
                }
            }

        }
    }
}
