/*
 * Part of the main form, this code reacts to UI and socket events: it records a valid version
 * reported by the socket printer and passes it to the update check, and it deletes an offline
 * order from its JSON store and then from the grid. It also saves a terminal's IP and port from
 * the POS grid and runs a live test payment on it, and it shows a hidden button after a delay.
 * Slow work runs on thread-pool tasks, and every grid or control access goes back through
 * InvokeIfRequired. The two static fields are shared by all Main instances.
 */
using brarifen;
using BrariTia.Model;
using BrariTia.myClass;
using BrariTia.myClass.POS;
using SocketIOClient;
using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BrariTia
{
    public partial class Main : BaseForm, CallerIdRes, OfflineOrderInterFace
    {
        /// <summary>
        /// ConcurrentDictionary lets several threads add and remove entries without outside
        /// locking.
        /// </summary>
        public static ConcurrentDictionary<string, BrariTia.Model.OfflineOrderGrid> offlineOrderRegistered = new ConcurrentDictionary<string, BrariTia.Model.OfflineOrderGrid>();
        public static string firstIPFinded = null;

        /// <summary>
        /// Handles the receive version from socket printer event.
        /// </summary>
        /// <param name="result">The socket response.</param>
        private async Task HandleVersionFromSocketPrinter(SocketIOResponse result)
        {
            // Any exception from parsing or from the update call is swallowed, so a malformed
            // message never reaches the socket handler.
            try
            {
                // The event's first argument is read as an object, and its string form is parsed
                // as JSON.
                SocketPrinterVersion socketPrinterVersion = Helper.DeserializeFromJson<SocketPrinterVersion>(result.GetValue<object>(0).ToString());
                if (socketPrinterVersion != null && !string.IsNullOrEmpty(socketPrinterVersion.version))
                {
                    // The version is stored and acted on only when it is non-empty and passes
                    // IsValidVersionString; otherwise nothing changes.
                    if (Helper.IsValidVersionString(socketPrinterVersion.version))
                    {
                        // The setting is written before updateIfAvaible is called, and that call
                        // gets the same value.
                        Program.RnadSetting.last_version_know_from_server = socketPrinterVersion.version;
                        updateIfAvaible(Program.RnadSetting.last_version_know_from_server);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Handles a click on the delete button of the offline order grid.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The event arguments containing the cell information.</param>
        private void Dgv_offLineOrder_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // The whole handler runs on the thread pool so the file rewrite does not block the UI.
            Task.Run(async () => {
                try
                {
                    string idOfJson = null;
                    bool shouldDelete = false;

                    this.InvokeIfRequired(() =>
                    {
                        // Only clicks on a button column in a real row count; the header row has
                        // index -1.
                        if (dataGridView_offlineOrder.Columns[e.ColumnIndex] is DataGridViewButtonColumn &&
                            e.RowIndex >= 0 && e.RowIndex < dataGridView_offlineOrder.Rows.Count)
                        {
                            // A null first cell gives a null id, which the check below rejects.
                            idOfJson = dataGridView_offlineOrder.Rows[e.RowIndex].Cells[0].Value?.ToString();
                            shouldDelete = true;
                        }
                    });

                    if (shouldDelete && !string.IsNullOrEmpty(idOfJson))
                    {
                        // The file entry is removed first, and the grid row only after the await
                        // completes.
                        await DeleteFromOfflineOrderJsonAsync(idOfJson);

                        // The row is looked up again by its id after the await because the grid can
                        // change while the file is being rewritten.
                        this.InvokeIfRequired(() =>
                        {
                            foreach (DataGridViewRow row in dataGridView_offlineOrder.Rows)
                            {
                                if (row.Cells[0].Value?.ToString() == idOfJson)
                                {
                                    dataGridView_offlineOrder.Rows.Remove(row);
                                    // Only the first matching row is removed, even if several
                                    // share the id.
                                    break;
                                }
                            }
                        });
                    }
                }
                catch (Exception error)
                {
                    Helper.saveLog("Dgv_offLineOrder_CellContentClick", TypeExceptionless.EXCEPTION, error);
                }
            });
        }
        private void dgv_PFSAllPos_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks and clicks outside the test column do nothing.
            if (e.RowIndex < 0 || dgv_PFSAllPos.Columns[e.ColumnIndex].Name != "dfvt_pos_test")
                return;

            // The row's Tag holds the terminal id as a boxed int.
            var terminal = Program.localServer.FindTerminalById((int)dgv_PFSAllPos.Rows[e.RowIndex].Tag);
            var driver = terminal.GetPspDriver();

            // Get new IP and Port from DataGridView
            string newIp = dgv_PFSAllPos.Rows[e.RowIndex].Cells["dfvt_pos_ip"].Value?.ToString() ?? "";
            int newPort = 0;
            // TryParse leaves 0 on empty or non-numeric text, so "abc" gives port 0.
            int.TryParse(dgv_PFSAllPos.Rows[e.RowIndex].Cells["dfvt_pos_port"].Value?.ToString(), out newPort);

            // Update terminal settings
            terminal.ip_address = newIp;
            // The terminal object is changed in place before the save is started.
            terminal.port = newPort;

            // Save to settings file
            Helper.SafeExecuteAsync(() => Helper.SaveInternalSettingsAsync(Program.RnadSetting), "SavePosTerminalSettings");

            // The save is not awaited, so the test starts at once whether or not saving has
            // finished.
            Task.Run(async () =>
            {
                try
                {
                    // InitiateService is synchronous and is wrapped so the awaiting task is not
                    // blocked.
                    bool initDone = await Task.Run(() => driver.InitiateService(terminal));

                    // If initialization fails, the row is marked inactive, an error is shown, and
                    // no test payment is sent.
                    if (!initDone)
                    {
                        this.InvokeIfRequired(() =>
                        {
                            dgv_PFSAllPos.Rows[e.RowIndex].Cells["dfvt_pos_active"].Value = false;
                            MessageBox.Show(GlobalString.pos_init_failed, GlobalString.error,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        });
                        return;
                    }

                    // The flag is set only after a successful init.
                    terminal.is_initialized = true;

                    this.InvokeIfRequired(() =>
                    {
                        dgv_PFSAllPos.Rows[e.RowIndex].Cells["dfvt_pos_active"].Value = true;
                    });

                    // Test Transaction
                    var sendObj = new SendInfoToPos
                    {
                        shopId = 0,
                        orderCode = 0,
                        offlineOrderCode = 0,
                        amount = 10000,
                        pos = terminal.psp_name,
                        pos_terminal_id = terminal.id
                    };

                    // A fixed test amount of 10000 is sent, with zero shop and order codes.
                    Model.Pos posResult = await driver.SendAmountAndWaitAsync(sendObj, terminal);

                    // The device's reply is combined with local shop and branch settings;
                    // amountInRial keeps the requested 10000, while amount is what the device
                    // reported, and sentToServer starts false.
                    Model.PosTransactionRecord pos_info = new Model.PosTransactionRecord()
                    {
                        orderCode = sendObj.orderCode,
                        status = posResult.status,
                        trackingID = posResult.trackingID,
                        reference = posResult.reference,
                        amount = posResult.amount,
                        terminalID = posResult.terminalID,
                        serialNo = posResult.serialNo,
                        date = posResult.date,
                        time = posResult.time,
                        cardNumber = posResult.cardNumber,
                        message = posResult.message,
                        sentToServer = false,
                        createdAt = DateTime.Now,
                        shopId = Program.RnadSetting.shop_id,
                        branchId = Program.RnadSetting.branch_id,
                        posTerminalId = terminal.id,
                        amountInRial = sendObj.amount,
                    };

                    // The record is written to file before it is added to the grid.
                    await FilesHelper.AddPosTransactionAsync(pos_info);

                    AddPosTransactionToGrid(pos_info);

                }
                catch (Exception ex)
                {
                    // Errors from init, the transaction or saving are logged, the row is marked
                    // inactive, and the exception message is shown.
                    Helper.saveLog("dgv_PFSAllPos_CellContentClick", TypeExceptionless.EXCEPTION, ex);
                    this.InvokeIfRequired(() =>
                    {
                        dgv_PFSAllPos.Rows[e.RowIndex].Cells["dfvt_pos_active"].Value = false;
                        MessageBox.Show(GlobalString.pos_init_failed + "\n" + ex.Message, GlobalString.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    });
                }
                finally
                {
                    // This block also runs after the early return, so the button text and the
                    // grid's enabled state are restored on every path.
                    this.InvokeIfRequired(() =>
                    {
                        dgv_PFSAllPos.Rows[e.RowIndex].Cells["dfvt_pos_test"].Value = GlobalString.pos_test_button;
                        dgv_PFSAllPos.Enabled = true;
                    });
                }
            });

        }

        /// <summary>
        /// Task.Delay throws for delays below -1, and -1 waits forever, so the button would never
        /// appear.
        /// </summary>
        private async Task ShowButtonDelayedAsync(int delay)
        {
            await Task.Delay(delay);
            this.InvokeIfRequired(() =>
            {
                btn_setAutoDns.Visible = true;
            });
        }

    }
}
