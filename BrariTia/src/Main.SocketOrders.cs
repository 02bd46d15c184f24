/*
 * Registers Socket.IO event handlers that turn incoming order payloads into OrderInfo objects and
 * send them to the local printers configured in Program.RnadSetting. The same handlers also
 * process server acknowledgements for offline orders, printer times and POS terminal data.
 * printOrder and printCancelOrder walk localPrinterInfos, filter each printer through the Helper
 * checks and by printer_type, and call createInfoKitchen to build that printer's item list. The
 * rest of the class runs the alert-check timer, logout, copying init data into settings, and the
 * printer grid, which rebuilds localPrinterInfos from its rows. Each socketOn method only attaches
 * its handler if _socketManager already exists, and all of them share the static
 * Program.RnadSetting.
 */
using BrariTia.Model;
using BrariTia.myClass;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SocketIOClient;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Color = System.Drawing.Color;
using GlobalString = brarifen.GlobalString;

namespace BrariTia
{
    public partial class Main : BaseForm, CallerIdRes, OfflineOrderInterFace
    {
        #region initial
        private void socketOnGetOrderNotPrinted()
        {
            // GetSafeSocket returns null when _socketManager is missing; the method then returns
            // without attaching anything and without any signal, so it has to be called after the
            // socket manager is created.
            var socket = GetSafeSocket();
            if (socket == null) return;

            // The payload is read as an object and turned back into JSON text with ToString before
            // being deserialized as AutoPrintInfo; when convertToOrderInfo yields null the event
            // is dropped without printing.
            socket.On("order_not_printer", result =>
            {
                try
                {
                    var data = Helper.DeserializeFromJson<AutoPrintInfo>(result.GetValue<object>().ToString());
                    var info = Helper.convertToOrderInfo(data);
                    if (info == null) return;

                    printOrder(info);
                }
                catch (Exception e)
                {
                    // Any exception from parsing or printing is logged here and does not leave the
                    // socket callback.
                    Helper.saveLog("order_not_printer socket error", TypeExceptionless.EXCEPTION, e);
                }
            });
        }
        private void socketOnOfflineOrders()
        {
            var socket = GetSafeSocket();
            if (socket == null) return;

            // Handles the server's reply after an offline order is saved: it moves the order from
            // the encrypted offline cache into the registered orders, removes its row from the
            // offline grid and then triggers the next send.
            socket.On("res_save_offline_order", async result =>
            {
                try
                {
                    var jsonOfflineOrder = Helper.DeserializeFromJson<SavedOfflineOrder>(result.GetValue<object>().ToString());
                    if (jsonOfflineOrder != null)
                    {
                        // The cache file's content is wrapped in braces before parsing, so the
                        // file holds bare key/value pairs; for example the content "12":{...}
                        // becomes {"12":{...}}, a dictionary keyed by offline_order_id as text.
                        string pathOfflineOrdersDir = Path.Combine(Program.pathFile, Program.cachePath, Program.jsonOfflineOrdersPath);
                        string readVariableContent = $"{{{FilesHelper.ReadEncryptedFile(pathOfflineOrdersDir)}}}";
                        var offlineOrdersCache = Helper.DeserializeFromJson<Dictionary<string, OfflineOrderBody>>(readVariableContent);
                        // If deserialization yields null, ContainsKey throws and the catch block
                        // below resets the sending flag and logs the error instead.
                        if (offlineOrdersCache.ContainsKey(jsonOfflineOrder.offline_order_id.ToString()))
                        {
                            // The cached body is read before the entry is deleted from the file,
                            // so it is still available to build the grid entry afterwards.
                            var offlineOrderCache = offlineOrdersCache[jsonOfflineOrder.offline_order_id.ToString()];

                            //Remove from json
                            await DeleteFromOfflineOrderJsonAsync(jsonOfflineOrder.offline_order_id.ToString());

                            //Add to order grid
                            var info = Helper.CreateOfflineOrderGrid(offlineOrderCache);
                            // The server's id, code, status and message replace whatever the
                            // cached body produced, so the registered order carries the
                            // server-side identity.
                            if (info != null)
                            {
                                info.orderIdServer = jsonOfflineOrder.orderId;
                                info.orderCodeServer = jsonOfflineOrder.orderCode;
                                info.offline_order_id = jsonOfflineOrder.offline_order_id;
                                info.status = jsonOfflineOrder.status;
                                info.message = jsonOfflineOrder.message;
                                // Awaited, so registration finishes before the offline row is
                                // removed from the grid.
                                await AddOfflineOrderToRegisteredOrderAsync(info);
                            }
                        }

                        // Remove from UI grid on main thread
                        var offlineOrderIdToRemove = jsonOfflineOrder.offline_order_id.ToString();

                        // Row removal runs whether or not the id was found in the cache, and it is
                        // marshalled to the UI thread because socket callbacks arrive on other
                        // threads.
                        this.InvokeIfRequired(() =>
                        {
                            for (int i = 0; i < dataGridView_offlineOrder.Rows.Count; i++)
                            {
                                // Column 0 holds the offline order id; its text is compared with
                                // the id from the server.
                                if (dataGridView_offlineOrder.Rows[i].Cells[0].Value?.ToString() == offlineOrderIdToRemove)
                                {
                                    dataGridView_offlineOrder.Rows.RemoveAt(i);
                                    dataGridView_offlineOrder.Update(); // Force refresh
                                    // Stops after the first matching row, so only one row is
                                    // removed per acknowledgement.
                                    return;
                                }
                            }
                        });
                    }
                    // Runs after every acknowledgement, including one that deserialized to null:
                    // the flag is cleared and sendOfflineOrderToServer is called again, which
                    // chains the sends one reply at a time.
                    resetSendingOfflineOrderFlag();
                    sendOfflineOrderToServer();
                }
                catch (Exception e)
                {
                    // On an error only the flag is cleared; sendOfflineOrderToServer is not called
                    // from this path.
                    resetSendingOfflineOrderFlag(); // Reset even on error
                    Helper.saveLog("Error in res_save_offline_order socket handler", TypeExceptionless.EXCEPTION, e);
                }
            });
        }

        private void socketPanelVersion()
        {
            var socket = GetSafeSocket();
            if (socket == null) return;

            // Unlike the other handlers, this callback has no try/catch, so an exception from
            // deserialization or from AutoChackAndDownloadOfflinePanel is not logged here.
            socket.On("res_panel_version", result =>
            {
                var data = Helper.DeserializeFromJson<GetPanelVersion>(result.GetValue<object>().ToString());
                if (data == null) return; ;

                AutoChackAndDownloadOfflinePanel(data.data);
            });
        }

        /// <summary>
        /// Same flow as the order_not_printer handler, registered for the print_from_secretary
        /// event.
        /// </summary>
        private void socketOnGetOrderFromSecretary()
        {
            var socket = GetSafeSocket();
            if (socket == null) return;

            socket.On("print_from_secretary", result =>
            {
                try
                {
                    var data = Helper.DeserializeFromJson<AutoPrintInfo>(result.GetValue<object>().ToString());
                    var info = Helper.convertToOrderInfo(data);
                    if (info == null) return;

                    printOrder(info);
                }
                catch (Exception e)
                {
                    Helper.saveLog("print_from_secretary socket error", TypeExceptionless.EXCEPTION, e);
                }
            });
        }
        /// <summary>
        /// Same flow as the order_not_printer handler, registered for the print_from_kiosk event.
        /// </summary>
        private void socketOnGetOrderFromKiosk()
        {
            var socket = GetSafeSocket();
            if (socket == null) return;

            socket.On("print_from_kiosk", result =>
            {
                try
                {
                    var str = Helper.DeserializeFromJson<AutoPrintInfo>(result.GetValue<object>().ToString());
                    var info = Helper.convertToOrderInfo(str);
                    if (info == null) return;

                    printOrder(info);
                }
                catch (Exception e)
                {
                    Helper.saveLog("print_from_kiosk socket error", TypeExceptionless.EXCEPTION, e);
                }
            });
        }

        private void socketOnPrintAllOrders()
        {
            var socket = GetSafeSocket();
            if (socket == null) return;

            socket.On("print_all_orders", result =>
            {
                try
                {
                    // The payload is a JSON array of AutoPrintInfo; the whole loop sits inside one
                    // try, so an exception on one entry stops the remaining entries from printing.
                    var data = Helper.DeserializeFromJson<List<AutoPrintInfo>>(result.GetValue<object>().ToString());
                    if (data == null) return;

                    for (int i = 0; i < data.Count; i++)
                    {
                        var info = Helper.convertToOrderInfo(data[i]);
                        // Entries that convert to null are skipped, and the loop goes on to the
                        // next one.
                        if (info == null) continue;

                        printOrder(info);
                    }
                }
                catch (Exception e)
                {
                    Helper.saveLog("print_all_orders socket error", TypeExceptionless.EXCEPTION, e);
                }
            });
        }

        private void socketOnSaveTimePrinter()
        {
            var socket = GetSafeSocket();
            if (socket == null) return;

            socket.On("res_save_time_printer", result =>
            {
                try
                {
                    var data = Helper.DeserializeFromJson<GetSaveTimePrinter>(result.GetValue<object>().ToString());
                    if (data == null) return;

                    // TryAdd leaves an existing entry unchanged, so a repeated acknowledgement for
                    // the same order_id is ignored.
                    Program.orderIdSendForPrtinter.TryAdd(data.order_id, true);
                }
                catch (Exception e)
                {
                    Helper.saveLog("res_save_time_printer socket error", TypeExceptionless.EXCEPTION, e);
                }
            });

            // The POS terminal handlers are attached inside socketOnSaveTimePrinter, so they exist
            // only after this method has run with a socket present.
            socket.On("res_pos_terminal_transaction", result =>
            {
                try
                {
                    var response = Helper.DeserializeFromJson<Dictionary<string, object>>(result.GetValue<object>().ToString());
                    if (response != null && response.ContainsKey("status"))
                    {
                        // With a plain object dictionary, JSON primitives arrive as bool, number
                        // or string; Convert.ToBoolean treats true, a nonzero number or the text
                        // "true" as success. A response without a status key logs nothing.
                        if (Convert.ToBoolean(response["status"]))
                        {
                            Helper.saveLog("pos_terminal_transaction saved, id: " +
                                (response.ContainsKey("transaction_id") ? response["transaction_id"].ToString() : "unknown"),
                                TypeExceptionless.LOG);
                        }
                        else
                        {
                            var msg = response.ContainsKey("message") ? response["message"].ToString() : "unknown error";
                            Helper.saveLog("pos_terminal_transaction failed: " + msg, TypeExceptionless.LOG);
                        }
                    }
                }
                catch (Exception e)
                {
                    Helper.saveLog("res_pos_terminal_transaction socket error", TypeExceptionless.EXCEPTION, e);
                }
            });

            socket.On("res_save_pos_terminals", result =>
            {
                try
                {
                    var response = Helper.DeserializeFromJson<Dictionary<string, object>>(result.GetValue<object>().ToString());
                    // Success requires a non-null response with a status that converts to true;
                    // every other case, including a null response, falls through to the failure
                    // log.
                    if (response != null && response.ContainsKey("status") && Convert.ToBoolean(response["status"]))
                    {
                        Program.RnadSetting.is_pos_backup_sent = true;
                        // The settings save is started without being awaited, so the success log
                        // below is written before the save completes.
                        Helper.SafeExecuteAsync(() => Helper.SaveInternalSettingsAsync(Program.RnadSetting), "SavePosBackupFlag");
                        Helper.saveLog("pos_backup sent to server successfully", TypeExceptionless.LOG);
                    }
                    else
                    {
                        // The null check is repeated because the else branch is also reached when
                        // the response itself is null.
                        var msg = response != null && response.ContainsKey("message") ? response["message"].ToString() : "unknown error";
                        Helper.saveLog("pos_backup send failed: " + msg, TypeExceptionless.LOG);
                    }
                }
                catch (Exception e)
                {
                    Helper.saveLog("res_save_pos_terminals socket error", TypeExceptionless.EXCEPTION, e);
                }
            });
        }
        private void socketOnCancelOrder()
        {
            var socket = GetSafeSocket();
            if (socket == null) return;

            // Cancellation payloads go through convertCancelOrderToOrderInfo and print through
            // printCancelOrder rather than printOrder.
            socket.On("cancel_order_secretary", result =>
            {
                try
                {
                    var data = Helper.DeserializeFromJson<AutoPrintInfo>(result.GetValue<object>().ToString());
                    var info = Helper.convertCancelOrderToOrderInfo(data);
                    if (info == null) return;

                    printCancelOrder(info);
                }
                catch (Exception e)
                {
                    Helper.saveLog("cancel_order_secretary socket error", TypeExceptionless.EXCEPTION, e);
                }
            });
        }
        #endregion

        #region print
        private void socketOnPrintOrder()
        {
            var socket = GetSafeSocket();
            if (socket == null) return;

            socket.On("print_order", result =>
            {
                try
                {
                    var json = result.GetValue<object>().ToString();
                    // Unlike the other print events, this payload is deserialized directly as
                    // OrderInfo with no conversion step.
                    var info = Helper.DeserializeFromJson<OrderInfo>(result.GetValue<object>().ToString());
                    if (info == null) return;

                    printOrder(info);
                }
                catch (Exception e)
                {
                    Helper.saveLog("print_order socket error", TypeExceptionless.EXCEPTION, e);
                }
            });
        }


        /// <summary>
        /// Prints cancellation tickets on SECRETARY and PROVIDER printers only. SECRETARY printers
        /// get every product, because forSecretary is true, while PROVIDER printers get only the
        /// products mapped to their printer_id. Each printer gets localPrinterInfo.count copies, so
        /// a count of 0 prints nothing.
        /// </summary>
        private void printCancelOrder(OrderInfo orderInfo)
        {
            if (orderInfo == null) return;

            var persianCulture = new CultureInfo(Program.RnadSetting.lang);

            // created_at is converted with UTCToLocal, and a second overload taking '/' produces
            // the date text that both report classes receive.
            DateTime iranTime = Helper.UTCToLocal(orderInfo.created_at);
            var dateTime = Helper.UTCToLocal(iranTime, '/');

            for (int i = 0; i < Program.RnadSetting.localPrinterInfos.Count; i++)
            {
                LocalPrinterInfo localPrinterInfo = Program.RnadSetting.localPrinterInfos[i];
                // This if has no braces; the SECRETARY/PROVIDER if-else pair below is its whole
                // body, so any other printer_type is passed over.
                if (Helper.checkSendForPrinter(localPrinterInfo, orderInfo.send_for_printer) && Helper.checkTypeAddress(localPrinterInfo, orderInfo.type_address))
                    if (localPrinterInfo.printer_type == "SECRETARY")
                    {
                        InfoForKitchenPrinter kitchenPrinter = createInfoKitchen(localPrinterInfo, orderInfo, true);
                        // A printer with no matching products gets no ticket at all.
                        if (kitchenPrinter.products != null && kitchenPrinter.products.Count != 0)
                        {
                            for (int j = 0; j < localPrinterInfo.count; j++)
                            {
                                var printReport = new PrintReportProvider(this,localPrinterInfo, orderInfo, kitchenPrinter, iranTime, dateTime);
                            }
                        }
                    }
                    else if (localPrinterInfo.printer_type == "PROVIDER")
                    {
                        InfoForKitchenPrinter kitchenPrinter = createInfoKitchen(localPrinterInfo, orderInfo, false);
                        if (kitchenPrinter.products != null && kitchenPrinter.products.Count != 0)
                        {
                            for (int j = 0; j < localPrinterInfo.count; j++)
                            {
                                var printReport = new PrintReportProvider(this,localPrinterInfo, orderInfo, kitchenPrinter, iranTime, dateTime);
                            }
                        }
                    }
            }
        }

        /// <summary>
        /// Prints a new order on every matching local printer. It changes orderInfo in place
        /// (description, address and product names), so each call expects a freshly deserialized
        /// object. orderInfo is not null-checked, so callers filter out null first.
        /// </summary>
        private void printOrder(OrderInfo orderInfo)
        {

            var persianCulture = new CultureInfo(Program.RnadSetting.lang);

            DateTime iranTime = Helper.UTCToLocal(orderInfo.created_at);
            var dateTime = Helper.UTCToLocal(iranTime, '/');

            // Questions are placed before the description; for example the question "Size" with
            // answer "Large" and the description "No onions" gives "Size  Large\nNo onions".
            if (orderInfo.questions != null && orderInfo.questions.Count != 0)
            {
                var description = new StringBuilder();
                for (int i = 0; i < orderInfo.questions.Count; i++)
                {
                    description.Append(orderInfo.questions[i].ask);
                    description.Append("  ");
                    description.Append(orderInfo.questions[i].answer);
                    description.Append("\n");
                }

                description.Append(orderInfo.description);
                orderInfo.description = description.ToString();
            }

            // For example, the address "Hall" with reserve_tables "5" becomes "Hall - 5".
            if (!String.IsNullOrEmpty(orderInfo.reserve_tables))
            {
                orderInfo.address = orderInfo.address + " - " + orderInfo.reserve_tables;
            }

            if (orderInfo.order_products != null)
            {
                for (int i = 0; i < orderInfo.order_products.Count; i++)
                {
                    // Only products with a nonzero user_product_id and at least one foodmaker item
                    // get FoodMakerItems set and their type prefixed; for example type "Large" and
                    // name "Pizza" give "Large - Pizza".
                    if (orderInfo.order_products[i].user_product_id != 0 && orderInfo.order_products[i].foodmaker_items != null && orderInfo.order_products[i].foodmaker_items.Count != 0)
                    {
                        orderInfo.order_products[i].FoodMakerItems = Helper.foodMakerName(orderInfo.order_products[i].foodmaker_items);
                        orderInfo.order_products[i].name = (string.IsNullOrEmpty(orderInfo.order_products[i].type) ? "" : orderInfo.order_products[i].type + " - ") + orderInfo.order_products[i].name;
                    }
                }


                // This printer loop is inside the order_products null check, so an order without a
                // product list prints nothing at all, not even a customer receipt.
                for (int i = 0; i < Program.RnadSetting.localPrinterInfos.Count; i++)
                {
                    LocalPrinterInfo localPrinterInfo = Program.RnadSetting.localPrinterInfos[i];
                    if (Helper.checkSendForPrinter(localPrinterInfo, orderInfo.send_for_printer) && Helper.checkTypeAddress(localPrinterInfo, orderInfo.type_address))
                    {
                        // This block is not part of the else chain below, so a KIOSK order can
                        // also print on PROVIDER or SECRETARY printers in the same pass.
                        if (orderInfo.send_for_printer == "KIOSK")
                        {
                            if (localPrinterInfo.printer_type == "KIOSK" || orderInfo.kiosk_id == -1)
                            {
                                // A kiosk receipt needs kiosk_id to equal this printer's
                                // printer_id; when kiosk_id is -1, that means only a printer whose
                                // printer_id is also -1 prints it.
                                if (orderInfo.kiosk_id == localPrinterInfo.printer_id)
                                {
                                    for (int j = 0; j < localPrinterInfo.count; j++)
                                    {
                                        var printReport = new PrintReportCustomer(this,localPrinterInfo, orderInfo, iranTime, dateTime);
                                    }
                                }
                            }
                        }
                        // PROVIDER printers get a kitchen ticket limited to products whose
                        // printers list contains this printer_id.
                        if (localPrinterInfo.printer_type == "PROVIDER")
                        {
                            InfoForKitchenPrinter infoForKitchenPrinter = createInfoKitchen(localPrinterInfo, orderInfo, false);
                            if (infoForKitchenPrinter.products != null && infoForKitchenPrinter.products.Count != 0)
                            {
                                for (int j = 0; j < localPrinterInfo.count; j++)
                                {
                                    var printReport = new PrintReportProvider(this,localPrinterInfo, orderInfo, infoForKitchenPrinter, iranTime, dateTime);

                                }
                            }
                        }

                        else if (localPrinterInfo.printer_type == "SECRETARY")
                        {
                            // SECRETARY printers print the customer receipt when cancel_order_code
                            // is 0 or the order has an id; for example cancel_order_code 3 with id
                            // 0 instead gets the kitchen layout with every product.
                            if (orderInfo.cancel_order_code == 0 || orderInfo.id != 0)
                            {
                                for (int j = 0; j < localPrinterInfo.count; j++)
                                {
                                    var printReport = new PrintReportCustomer(this,localPrinterInfo, orderInfo, iranTime, dateTime);
                                }
                            }
                            else
                            {
                                InfoForKitchenPrinter infoForKitchenPrinter = createInfoKitchen(localPrinterInfo, orderInfo, true);
                                if (infoForKitchenPrinter.products != null && infoForKitchenPrinter.products.Count != 0)
                                {
                                    for (int j = 0; j < localPrinterInfo.count; j++)
                                    {
                                        var printReport = new PrintReportProvider(this, localPrinterInfo, orderInfo, infoForKitchenPrinter, iranTime, dateTime);
                                    }
                                }
                            }
                        }
                    }
                }

            }

        }


        /// <summary>
        /// Builds one printer's kitchen ticket: included products become numbered items, and
        /// excluded products are joined into otherProduct. When the order or its product list is
        /// null, it returns a new InfoForKitchenPrinter without setting either field, and callers
        /// check products for null before printing.
        /// </summary>
        public InfoForKitchenPrinter createInfoKitchen(LocalPrinterInfo localPrinterInfo, OrderInfo orderInfo, bool forSecretary)
        {
            InfoForKitchenPrinter infoForKitchenPrinter = new InfoForKitchenPrinter();
            if (orderInfo == null || orderInfo.order_products == null)
            {
                return infoForKitchenPrinter;
            }

            var stOtherProducts = new StringBuilder();
            List<CRModelKitchenItem> cRModelKitchenItems = new List<CRModelKitchenItem>();
            // Item numbers start at 1 and advance only for products that are added, so skipped
            // products leave no gaps.
            var index = 1;
            for (int i = 0; i < orderInfo.order_products.Count; i++)
            {
                bool pass = false;
                if (forSecretary)
                {
                    pass = true;
                }
                else
                {
                    // For non-secretary printers, a product with no printers list is never
                    // included and ends up in otherProduct.
                    if (orderInfo.order_products[i].printers != null && orderInfo.order_products[i].printers.Count != 0)
                    {
                        for (int j = 0; j < orderInfo.order_products[i].printers.Count; j++)
                        {
                            if (localPrinterInfo.printer_id == orderInfo.order_products[i].printers[j])
                            {
                                pass = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        pass = false;
                    }
                }
                if (pass)
                {
                    var item = new CRModelKitchenItem();
                    var productName = new StringBuilder();

                    productName.Append(orderInfo.order_products[i].name);

                    // The unit is appended as " - unit" unless dont_show_unit is set or the unit
                    // is empty.
                    if (!Program.RnadSetting.dont_show_unit)
                        if (!String.IsNullOrEmpty(orderInfo.order_products[i].unit))
                        {
                            productName.Append(" - ");
                            productName.Append(orderInfo.order_products[i].unit);
                        }

                    item.Count = orderInfo.order_products[i].count.ToString() ?? "";

                    // ADDED and REMOVED items are starred and tagged, and a REMOVED item shows
                    // old_count rather than count.
                    if (orderInfo.order_products[i].change_type == "ADDED")
                    {
                        item.ProductName = "* " + productName.ToString() + "(" + GlobalString.cr_item_new + ")";
                    }
                    else if (orderInfo.order_products[i].change_type == "REMOVED")
                    {
                        item.ProductName = "* " + productName.ToString() + "(" + GlobalString.cr_item_delete + ")";
                        item.Count = orderInfo.order_products[i].old_count.ToString() ?? "";
                    }
                    else if (orderInfo.order_products[i].change_type == "MODIFIED")
                    {
                        item.ProductName = "* " + productName.ToString() + "(" + GlobalString.cr_item_edit + ")";
                        // The counts are wrapped in the Unicode left-to-right embedding and pop
                        // marks so they keep their order inside right-to-left text; for example
                        // old_count 2 and count 3 fill the cr_item_edit_from_to pattern with 2 and
                        // then 3.
                        item.Count = string.Format(GlobalString.cr_item_edit_from_to, "\u202A" + orderInfo.order_products[i].old_count.ToString() + "\u202C", "\u202A" + orderInfo.order_products[i].count.ToString() + "\u202C");
                    }
                    else if ((!(
                        (localPrinterInfo.isSalon && orderInfo.type_address == "SITTING_HERE" && !Program.RnadSetting.show_product_edit_provider_show_salon)
                        || (localPrinterInfo.isExternal && orderInfo.type_address == "COME" && !Program.RnadSetting.show_product_edit_provider_show_external)
                        || (localPrinterInfo.isSender && orderInfo.type_address == "USER_ADDRESS" && !Program.RnadSetting.show_product_edit_provider_show_sender))
                        )
                        && (orderInfo.order_products[i].change_type != null || orderInfo.cancel_order_code != 0))
                    {
                        // An unchanged product is dropped when change_type holds any other
                        // non-null value or the order is a cancellation, unless this printer's
                        // role matches the address type and the matching
                        // show_product_edit_provider flag is off. For example, on a cancelled
                        // SITTING_HERE order, an isSalon printer with the salon flag off prints
                        // the product plainly, and with the flag on skips it. Dropped products are
                        // neither numbered nor added to otherProduct.
                        continue;
                    }
                    else
                    {
                        item.ProductName = productName.ToString();
                    }
                    item.FoodMakerItems = orderInfo.order_products[i].FoodMakerItems;
                    item.Number = index.ToString() ?? "";
                    index++;
                    cRModelKitchenItems.Add(item);
                }
                else
                {
                    // Names are joined with " - " once the builder has content, giving for example
                    // "Soup - Salad".
                    if (Helper.checkString(stOtherProducts))
                    {
                        stOtherProducts.Append(" - ");
                        stOtherProducts.Append(orderInfo.order_products[i].name);
                    }
                    else
                    {
                        stOtherProducts.Append(orderInfo.order_products[i].name);
                    }

                }
            }
            infoForKitchenPrinter.otherProduct = stOtherProducts.ToString();
            infoForKitchenPrinter.products = cRModelKitchenItems;
            return infoForKitchenPrinter;
        }
        #endregion

        /// <summary>
        /// The first tick comes after 1000 ms, and later ticks follow every time_check_alert
        /// minutes; for example 5 gives 300000 ms. The old timer is disposed before it is replaced.
        /// A value of 0 or less creates nothing and leaves any existing timer running.
        /// </summary>
        public void InitTimer()
        {
            if (Program.RnadSetting.time_check_alert > 0)
            {
                if (timerCheckAlert != null) timerCheckAlert.Dispose();
                timerCheckAlert = new System.Threading.Timer(timerCheckAlert_Tick, null, 1000, Program.RnadSetting.time_check_alert * 60 * 1000);
            }
        }

        private bool socketIsOk(SocketIO socket)
        {
            // Both readiness checks also require initUserSocket, so a connected socket is not
            // treated as ready until the user socket has been initialized.
            return socket != null && socket.Connected && initUserSocket;
        }

        private bool IsSocketReady()
        {
            return _socketManager != null && _socketManager.IsConnected && initUserSocket;
        }

        private SocketIO GetSafeSocket()
        {
            // This returns the socket even when it is not connected, which lets handlers be
            // attached before a connection exists.
            return _socketManager?.Socket;
        }
        #region timer
        /// <summary>
        /// Runs on a thread-pool timer thread; the work goes through SafeExecuteAsync, so
        /// exceptions are handled there rather than on the timer thread.
        /// </summary>
        private void timerCheckAlert_Tick(Object objectInfo)
        {
            Helper.SafeExecuteAsync(async () => {
                if (!Program.RnadSetting.cb_check_orders) return;
                // For example, with no local printers and notifications off, nothing is sent even
                // when order checking is on.
                if (Program.RnadSetting.localPrinterInfos.Count == 0 && !Program.RnadSetting.show_notification) return;
                // At least one of auto print, printing notifications or showing notifications must
                // be enabled for the check to be sent.
                if (!Program.RnadSetting.active_auto_print && !Program.RnadSetting.print_notification_in_printer && !Program.RnadSetting.show_notification) return;
                
                // The request is emitted only when a user is set and the socket manager reports a
                // connection; otherwise the tick does nothing.
                if (Program.RnadSetting.user_id != 0 && _socketManager != null && _socketManager.IsConnected)
                {
                    var jsonClient = Helper.SerializeToJson(new SendCheckAlert()
                    {
                        user_id = Program.RnadSetting.user_id,
                        active_alert = Program.RnadSetting.show_notification || Program.RnadSetting.print_notification_in_printer,
                        lang = Program.RnadSetting.lang,
                        printer_setting_id = Program.RnadSetting.printer_setting_id,
                        branch_id = Program.RnadSetting.branch_id,
                        active_auto_print = Program.RnadSetting.active_auto_print
                    });

                    await _socketManager.EmitAsync("is_need_alert_printer", jsonClient);
                }
            }, "timerCheckAlert_Tick");
        }
        #endregion

        /// <summary>
        /// Clears the user, the logo and the stored login data, saves the settings, then closes the
        /// form with changeFrom set. Being async void, its callers do not wait for it. Deleting the
        /// images starts after the close has been requested; with BeginInvoke the close is only
        /// queued at that point.
        /// </summary>
        private async void logout()
        {
            Program.userInfo = null;
            this.InvokeIfRequired(() =>
            {
                pb_logo.Image = null;
                pb_logo.Refresh();
            });
            Helper.DeleteAfterLogout();
            await Helper.SaveInternalSettingsAsync(Program.RnadSetting);
            if (this.InvokeRequired)
            {
                // From a non-UI thread the flag and Close are posted to the UI thread together, so
                // changeFrom is set before the form closes.
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    Program.changeFrom = true;
                    Close();
                }));
            }
            else
            {
                Program.changeFrom = true;
                Close();
            }
            var directoryImage = Path.Combine(Program.pathFile, Program.imagePath);
            if (Directory.Exists(directoryImage))
            {
                var files = Directory.GetFiles(directoryImage);
                foreach (var file in files)
                {
                    try
                    {
                        // A file that cannot be deleted is skipped silently, and the loop
                        // continues with the next file.
                        File.Delete(file);
                    }
                    catch (Exception) { }
                }
            }
        }

        /// <summary>
        /// Copies the identity fields into the settings; the argument must not be null, which
        /// saveValue checks before calling it.
        /// </summary>
        private void saveValueUserInfo(UserInfo user_info)
        {
            Program.RnadSetting.name = user_info.name;
            Program.RnadSetting.family = user_info.family;
            Program.RnadSetting.user_id = user_info.id;
            Program.RnadSetting.user_role = user_info.role;
            Program.RnadSetting.shop_id = user_info.shop_id;
        }


        /// <summary>
        /// Copies the server init data into Program.RnadSetting and the form controls. A null init
        /// logs out. A shop without printer_setting logs out only when no printer_setting_id was
        /// stored before; otherwise the earlier id is kept.
        /// </summary>
        private void saveValue(GetInitPrinter printerInit)
        {
            if (printerInit != null)
            {
                if (printerInit.user_info != null)
                {
                    saveValueUserInfo(printerInit.user_info);
                }
                if (printerInit.shop_info != null)
                {
                    Program.RnadSetting.branch_id = printerInit.shop_info.shop_id;
                    Program.RnadSetting.branch_name = printerInit.shop_info.shop_name;
                    Helper.SetTextControlInvoker(lbl_shopName, Program.RnadSetting.branch_name);
                    Program.RnadSetting.lang = printerInit.shop_info.lang;
                    Program.RnadSetting.monetary_unit = printerInit.shop_info.monetary_unit;
                    Program.RnadSetting.domain = printerInit.shop_info.domain;
                    Program.RnadSetting.logo = printerInit.shop_info.logo;
                    // use_decimal arrives as a number, and only the value 1 enables decimals.
                    Program.RnadSetting.use_decimal = printerInit.shop_info.use_decimal == 1;
                    FilesHelper.SaveFoodMakerClms(printerInit.shop_info.food_makers);
                    if (printerInit.shop_info.printer_setting != null)
                    {
                        Program.RnadSetting.printer_setting_id = printerInit.shop_info.printer_setting.id;
                        Program.RnadSetting.time_check_alert = printerInit.shop_info.printer_setting.print_time;
                        // The {time} placeholder becomes the interval in minutes; for example a
                        // print_time of 5 puts 5 into the label text.
                        cb_checkOrders.Text = GlobalString.cb_check_order.Replace("{time}", Program.RnadSetting.time_check_alert.ToString());
                        this.InvokeIfRequired(isCheckedOrder);
                        Program.RnadSetting.branch_text = printerInit.shop_info.printer_setting.shop_text;
                        Program.RnadSetting.lang = Program.RnadSetting.lang;
                    }
                    else
                    {
                        if (Program.RnadSetting.printer_setting_id == 0)
                        {
                            logout();
                        }
                    }
                }
            }
            else
            {
                logout();
            }
        }

        private void roundedButtonLogin_Click(object sender, EventArgs e)
        {
            // The thread culture is set from lang before logout_description is read, so the prompt
            // follows the configured language.
            CultureInfo culture = new CultureInfo(Program.RnadSetting.lang);
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;
            if (MessageBox.Show(brarifen.GlobalString.logout_description
                            , null
                            , MessageBoxButtons.YesNo
                            , MessageBoxIcon.Question)
                        == DialogResult.Yes)
            {
                logout();
            }
        }

        private void dataGridViewPrinter_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Committing the edit immediately makes CellValueChanged fire as soon as a checkbox or
            // combo value changes, rather than when the cell loses focus.
            if (dataGridViewPrinter.IsCurrentCellDirty)
            {
                dataGridViewPrinter.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }
        /// <summary>
        /// Rebuilds the whole localPrinterInfos list from every grid row whenever a cell changes.
        /// The rebuild runs only when the grid has 8 columns and isSetPrinterFormSystem is false.
        /// </summary>
        private void dataGridViewPrinter_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                // mono keeps the chosen entry's text as the combo's value: the chosen panel
                // printer's id takes its place, and the list is rebuilt on that change.
                if (e.ColumnIndex == printer_name.Index && dataGridViewPrinter.Rows[e.RowIndex].Cells[e.ColumnIndex].Value is string && dataGridViewPrinter.EditingControl is ComboBox chosen)
                {
                    dataGridViewPrinter.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = chosen.SelectedValue;
                    return;
                }
                // Columns 0 to 5 are read as local name, site printer id, sender, salon, external
                // and copy count.
                if (dataGridViewPrinter.ColumnCount == 8)
                {
                    if (!isSetPrinterFormSystem)
                    {
                        Program.RnadSetting.localPrinterInfos = new List<LocalPrinterInfo>();
                        for (int i = 0; i < dataGridViewPrinter.Rows.Count; i++)
                        {
                            var local_name = dataGridViewPrinter.Rows[i].Cells[0].Value?.ToString();
                            var site_address = dataGridViewPrinter.Rows[i].Cells[1].Value;
                            var isSender = dataGridViewPrinter.Rows[i].Cells[2].Value;
                            var isSalon = dataGridViewPrinter.Rows[i].Cells[3].Value;
                            var isExternal = dataGridViewPrinter.Rows[i].Cells[4].Value;
                            var count = dataGridViewPrinter.Rows[i].Cells[5].Value;

                            if (site_address != null)
                            {
                                // A row is kept only if its site printer id matches an entry in
                                // printerInit.printers by text; rows with no site value or no
                                // match are dropped. Duplicate ids in printerInit would add the
                                // row twice.
                                if (printerInit.printers != null)
                                {
                                    for (int j = 0; j < printerInit.printers.Count; j++)
                                    {
                                        if (site_address.ToString() == printerInit.printers[j].printer_id.ToString())
                                        {
                                            var localPrinterInfo = new LocalPrinterInfo()
                                            {
                                                server_name = printerInit.printers[j].printer_name,
                                                printer_type = printerInit.printers[j].printer_type,
                                                printer_id = printerInit.printers[j].printer_id,
                                                local_name = local_name,
                                                isSender = (isSender == null || !(isSender is bool) || (bool)isSender == false) ? 0 != 0 : 1 != 0,
                                                isSalon = (isSalon == null || !(isSalon is bool) || (bool)isSalon == false) ? 0 != 0 : 1 != 0,
                                                isExternal = (isExternal == null || !(isExternal is bool) || (bool)isExternal == false) ? 0 != 0 : 1 != 0,
                                            };

                                            if (count != null)
                                            {
                                                // int.Parse throws on non-numeric text, and an empty
                                                // cell falls back to one copy.
                                                localPrinterInfo.count = int.Parse(count.ToString());
                                            }
                                            else
                                            {
                                                localPrinterInfo.count = 1;
                                            }

                                            Program.RnadSetting.localPrinterInfos.Add(localPrinterInfo);
                                        }
                                    }
                                }
                            }
                        }

                        // With at least one printer configured, the first discovered IP becomes
                        // the printer server address. With none, the address is cleared unless it
                        // came from network discovery.
                        if (Program.RnadSetting.localPrinterInfos.Count > 0)
                        {
                            Program.RnadSetting.server_ip_printer = firstIPFinded;
                            Program.RnadSetting.server_ip_source = ServerIpSource.LocalPrinter;
                        }
                        else
                        {
                            if (Program.RnadSetting.server_ip_source != ServerIpSource.NetworkDiscovery)
                            {
                                Program.RnadSetting.server_ip_printer = "";
                                Program.RnadSetting.server_ip_source = ServerIpSource.None;
                            }
                        }
                    }

                }
            }
        }

        /// <summary>The site printer column shows the panel printer's name for its id (mono shows the id itself).</summary>
        private void dataGridViewPrinter_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Ids are matched to names by their text; when no printer matches, the cell is shown
            // empty.
            if (e.ColumnIndex == printer_name.Index && e.Value != null && !(e.Value is string))
            {
                e.Value = printerInit?.printers?.FirstOrDefault(p => p.printer_id.ToString() == e.Value.ToString())?.printer_name;
                e.FormattingApplied = true;
            }
        }

        /// <summary>
        /// Items are appended without clearing the list first, so calling this twice lists each IP
        /// twice.
        /// </summary>
        private void fillGridCallerIdIpSelection()
        {
            if (Program.RnadSetting.caller_id_ips != null)
            {
                for (int i = 0; i < Program.RnadSetting.caller_id_ips.Count; i++)
                {
                    listBoxCallerIdIp.Items.Add(Program.RnadSetting.caller_id_ips[i]);
                }
            }
        }
        #region
        /// <summary>
        /// The tray menu and the tray icon double-click restore and bring the form forward; Exit
        /// goes through exitApp.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            exitApp();
        }

        private void showToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Show();
            this.BringToFront();
        }

        private void notifyIcon1_DoubleClick(object sender, EventArgs e)
        {
            this.Show();
            this.WindowState = FormWindowState.Normal;
            this.BringToFront();
            this.Activate();
        }
        #endregion

        private void cbSelectFont_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The font is stored by its displayed text.
            Program.RnadSetting.font = cbSelectFont.Text;
        }

 

        private void cb_type_address_for_provider_CheckedChanged(object sender, EventArgs e)
        {
            Program.RnadSetting.type_address_for_provider = cb_type_address_for_provider.Checked;
        }

        /// <summary>
        /// Returns a copy of the saved server printers when there are any. Otherwise it returns
        /// printerInit.printers, first filling it with seven fixed entries, ids 1 to 7, all of type
        /// SECRETARY, when it is null. Because the fallback is stored in printerInit, the grid's
        /// lookups by printer id then find the same entries.
        /// </summary>
        private List<PrintersInfo> readServerPrinter()
        {
            List<PrintersInfo> printersInfos = Program.RnadSetting.serverPrinterInfos == null ? null : new List<PrintersInfo>(Program.RnadSetting.serverPrinterInfos);
            if (printersInfos == null)
            {
                if (printerInit.printers == null)
                {
                    var data = new List<PrintersInfo>()
                    {
                        new PrintersInfo(1, "آشپزخانه ۱", "SECRETARY"),
                        new PrintersInfo(2, "آشپزخانه ۲", "SECRETARY"),
                        new PrintersInfo(3, "آشپزخانه ۳", "SECRETARY"),
                        new PrintersInfo(4, "آشپزخانه ۴", "SECRETARY"),
                        new PrintersInfo(5, "آشپزخانه ۵", "SECRETARY"),
                        new PrintersInfo(6, "آشپزخانه ۶", "SECRETARY"),
                        new PrintersInfo(7, "آشپزخانه ۷", "SECRETARY"),
                    };
                    printerInit.printers = data;

                }

                return printerInit.printers;
            }
            return printersInfos;
        }
    }
}
