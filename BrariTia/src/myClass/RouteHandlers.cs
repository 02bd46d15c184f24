/*
 * Static handlers for the local HTTP routes; each takes a RouteContext and answers with a JSON
 * RouteResult. The two save-order handlers share a body-hash duplicate cache and a locked offline
 * counter, and they forget the hash when returning an error, so a resend is accepted. A machine
 * that is not the printer server forwards orders to port 60124. The printer server stamps a code
 * and UTC time, appends the order to an encrypted file, then shows and prints it. The POS route
 * validates a payment, runs it and records it in the background. The data route fills the shared
 * localServerInfo.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using BrariTia.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using brarifen;

namespace BrariTia.myClass
{
    internal static class RouteHandlers
    {
        // ==================== جلوگیری از ثبت سفارش تکراری (Idempotency) ====================

        /// <summary>
        /// Deduplication cache using body hashes as keys.
        /// If a hash is seen within the duplicate window, the request is rejected.
        /// </summary>
        private static readonly ConcurrentDictionary<string, DateTime> _recentOrderHashes = new ConcurrentDictionary<string, DateTime>();
        /// <summary>
        /// Guards the increment of Program.RnadSetting.number_of_offline_order, so concurrent save
        /// requests each get a distinct number.
        /// </summary>
        private static readonly object _orderCounterLock = new object();
        /// <summary>
        /// The same body seen again within five seconds of when it was recorded is blocked.
        /// </summary>
        private static readonly TimeSpan _duplicateWindow = TimeSpan.FromSeconds(5);

        /// <summary>
        /// Checks if an order with the same content was already processed.
        /// Uses a SHA256 hash of the request body as the deduplication key.
        /// Returns true if the order is a duplicate (should be blocked).
        /// </summary>
        private static bool IsDuplicateOrder(string body)
        {
            string hash = ComputeBodyHash(body);
            DateTime now = DateTime.UtcNow;

            // Clean old entries (older than duplicate window)
            foreach (var oldKey in _recentOrderHashes.Where(kvp => now - kvp.Value > _duplicateWindow).Select(kvp => kvp.Key).ToList())
            {
                // Pruning happens on each call rather than on a timer, so the cache holds only
                // bodies recorded within the last five seconds plus the one being added.
                _recentOrderHashes.TryRemove(oldKey, out _);
            }

            // Check if already processed recently
            if (_recentOrderHashes.TryGetValue(hash, out var lastProcessed))
            {
                // A blocked repeat returns before the timestamp is rewritten, so the window counts
                // from the copy that was recorded. For example, a body recorded at 0 s and resent
                // at 3 s is blocked; a resend at 6 s is pruned and accepted. An entry exactly five
                // seconds old survives pruning but fails this test, so it is accepted and
                // re-stamped.
                if (now - lastProcessed < _duplicateWindow)
                {
                    return true; // Duplicate - block it
                }
            }

            // Record this order
            _recentOrderHashes[hash] = now;
            // The hash is stored before the order is handled. The save handlers call
            // ForgetOrderHash before returning an error, so only stored or forwarded orders keep
            // blocking resends.
            return false;
        }

        /// <summary>
        /// Computes SHA256 hash of the request body for deduplication.
        /// </summary>
        private static string ComputeBodyHash(string body)
        {
            using (var sha256 = SHA256.Create())
            {
                // The UTF-8 bytes are hashed and returned as Base64 text, so only byte-identical
                // bodies match. A change in whitespace or key order gives a different key.
                var bytes = Encoding.UTF8.GetBytes(body);
                var hashBytes = sha256.ComputeHash(bytes);
                return Convert.ToBase64String(hashBytes);
            }
        }

        /// <summary>
        /// Drops the recorded hash of an order that was not stored, so a resend is processed again.
        /// </summary>
        private static void ForgetOrderHash(string body)
        {
            // Callers pass context.Body, the original text, because the recorded hash came from
            // it. The rewritten body would hash differently and remove nothing.
            _recentOrderHashes.TryRemove(ComputeBodyHash(body), out _);
        }

        /// <summary>
        /// Parses the order body as a single JSON object and adds the offline order fields.
        /// Returns null if the body is not a single JSON object.
        /// </summary>
        private static string AppendOfflineOrderFields(string body, uint offCode, string createdAt)
        {
            try
            {
                // DateParseHandling.None keeps date-looking strings as text, and
                // FloatParseHandling.Decimal reads numbers as decimal. Neither kind of value is
                // converted to DateTime or double on the way through.
                using (var reader = new JsonTextReader(new StringReader(body)) { DateParseHandling = DateParseHandling.None, FloatParseHandling = FloatParseHandling.Decimal })
                {
                    // Load throws when the first token is not an object (an array, for example),
                    // and the catch turns that into null.
                    JObject order = JObject.Load(reader);
                    // Any token after the object, as with two objects back to back, makes Read
                    // return true, and the body is rejected.
                    if (reader.Read())
                        return null;

                    // The fields are set through the indexer, so values the client already sent
                    // under these names are overwritten.
                    order["offline_order_id"] = offCode;
                    order["type_order"] = "OFFLINE_ORDER";
                    order["created_at"] = createdAt;
                    // Formatting.None yields compact single-line JSON, which is the text later
                    // appended to the offline orders file.
                    return order.ToString(Formatting.None);
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Handles the /callerID route
        /// </summary>
        public static async Task<RouteResult> HandleCallerIdRoute(RouteContext context)
        {
            // When technoCallerID is not set, the null-conditional yields null, and that null is
            // what gets serialized.
            string jsonResult = Helper.SerializeToJson(context.Server.technoCallerID?.GetCallerIdInfos());
            return new RouteResult(jsonResult);
        }

        /// <summary>
        /// Handles the /callerIDevent route
        /// </summary>
        public static async Task<RouteResult> HandleCallerIdEventRoute(RouteContext context)
        {
            // status starts false, so every early return below reports failure with only the
            // message changed.
            GetInfoFromServer respon = new GetInfoFromServer { status = false };
            try
            {
                string body = context.Body;

                if (string.IsNullOrEmpty(body))
                {
                    respon.message = GlobalString.localserver_empty_body;
                    return new RouteResult(Helper.SerializeToJson(respon));
                }

                CallerId result = Helper.DeserializeFromJson<CallerId>(body);
                if (result == null)
                {
                    respon.message = GlobalString.localserver_invalid_data;
                    return new RouteResult(Helper.SerializeToJson(respon));
                }

                // With no technoCallerID the event goes nowhere, yet status is still set to true
                // below.
                context.Server.technoCallerID?.ProcessCallerIdEvent(result, true);

                respon.status = true;
                return new RouteResult(Helper.SerializeToJson(respon));
            }
            catch (Exception ex)
            {
                Helper.saveLog($"HandleCallerIdEventRoute Error: {ex.Message}", TypeExceptionless.EXCEPTION, ex);
                respon.message = GlobalString.localserver_error_processing_request;
                return new RouteResult(Helper.SerializeToJson(respon));
            }
        }

        /// <summary>
        /// Handles the /checkOtherApp route
        /// </summary>
        public static async Task<RouteResult> HandleCheckOtherAppRoute(RouteContext context)
        {
            // The caller-ID version lookup is awaited before the body is read, so the reply waits
            // for it.
            await Helper.GetCallerIdVer();

            ResponseLocalServercheckOtherApp info = Helper.DeserializeFromJson<ResponseLocalServercheckOtherApp>(context.Body);

            // The reply describes this machine: secretary API timing, caller-ID connection,
            // whether the web server runs, whether any local printer exists (Count > 0), the first
            // IP found and the machine name, with NO Name as the fallback.
            ResponseLocalServercheckOtherApp response = new ResponseLocalServercheckOtherApp(
                Program.RnadSetting.time_get_secretary_apis,
                Program.RnadSetting.isConnectedToCallerID,
                Program.RnadSetting.is_run_owin_server,
                Program.RnadSetting.localPrinterInfos.Count > 0,
                Main.firstIPFinded,
                System.Environment.MachineName ?? "NO Name");

            response.status = true;

            // Only a peer body that parses and carries status true is handed to the main form,
            // together with this machine's reply.
            if (info != null && info.status)
            {
                context.Server.mainForm.CheckAndAddValidInfoFromAnOtherSystem(info, response);
            }

            return new RouteResult(Helper.SerializeToJson(response));
        }

        // ==================== SAVE ORDER 2 (PRINT-FOCUSED) ====================

        public static async Task<RouteResult> HandleSaveOrder2Route(RouteContext context)
        {
            // Steps run in this order: reject an empty body, block duplicates, take the next
            // counter value, then either forward to the printer server or stamp, store and print
            // locally. HandleSaveOrderRoute repeats these steps and differs only in its duplicate
            // log text, so a change here needs the same change there.
            string body = context.Body;
            if (string.IsNullOrEmpty(body))
            {
                return new RouteResult(CreateMsg(false, GlobalString.localserver_send_info_is_empty, 0));
            }

            if (IsDuplicateOrder(body))
            {
                Helper.saveLog("Duplicate offline order detected and blocked (saveorder2)", TypeExceptionless.WARNING);
                // A blocked duplicate is answered with status true and offline code 0 rather than
                // with an error.
                return new RouteResult(CreateMsg(true, GlobalString.offline_order_duplicate_blocked, 0));
            }

            int orderNumber;
            // The counter advances for every non-empty, non-duplicate request, including ones
            // forwarded or rejected later. Stored offline codes can therefore have gaps.
            lock (_orderCounterLock)
            {
                orderNumber = ++Program.RnadSetting.number_of_offline_order;
            }

            // 1. NOT SERVER PRINTER: Forward to 60124
            if (!Helper.iAmServerPrinter())
            {
                // Reachability of the printer server is checked first. If it cannot be reached,
                // the hash is forgotten and a not-found error is returned.
                if (await Helper.isAccessIpToIp(Program.RnadSetting.server_ip_printer))
                {
                    string url = "http://" + Program.RnadSetting.server_ip_printer + ":60124/saveorder";
                    // The original body is posted to the printer server's /saveorder route,
                    // whichever of the two save routes received it here.
                    string res = await Helper.MakeSecureRequestToCSharp("POST", url, body);
                    if (res == null)
                    {
                        ForgetOrderHash(context.Body);
                        string m = CreateMsg(false, GlobalString.offline_order_dont_find_server_printer, 0);
                        return new RouteResult(m);
                    }
                    ResponseLocalServer forwarded = Helper.DeserializeFromJson<ResponseLocalServer>(res);
                    // The printer server's reply is relayed unchanged. If it does not parse or
                    // reports failure, the hash is forgotten so a resend is handled again.
                    if (forwarded == null || !forwarded.status)
                    {
                        ForgetOrderHash(context.Body);
                    }
                    return new RouteResult(res);
                }
                ForgetOrderHash(context.Body);
                return new RouteResult(CreateMsg(false, GlobalString.offline_order_dont_find_server_printer, 0));
            }

            // 2. I AM SERVER PRINTER: Process and print
            uint off_code = uint.Parse(Program.RnadSetting.first_of_offline_order_number.ToString() + orderNumber.ToString());
            DateTime nowUtc = DateTime.UtcNow;

            // UTC time in a fixed invariant format, so the stored text does not depend on the
            // machine's culture.
            string jsonDateTime = nowUtc.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);

            // Only the local variable is replaced; context.Body still holds the original text for
            // ForgetOrderHash.
            body = AppendOfflineOrderFields(body, off_code, jsonDateTime);
            if (body == null)
            {
                Helper.saveLog("HandleSaveOrderRoute: failed to deserialize offline order body", TypeExceptionless.WARNING);
                ForgetOrderHash(context.Body);
                return new RouteResult(CreateMsg(false, GlobalString.localserver_send_info_is_empty, 0));
            }

            // Builds a key/value fragment for the file. JsonConvert.ToString quotes the code, so
            // 942 becomes the string "942" followed by " : " and the body.
            string keyValueJson = JsonConvert.ToString(off_code.ToString()) + " : " + body;

            // Without an offline-order interface nothing is saved, shown or printed, yet the
            // success reply below is still returned.
            if (context.Server.offlineOrderInterface != null)
            {
                OfflineOrderBody offlineOrderBody = Helper.DeserializeFromJson<OfflineOrderBody>(body);
                if (offlineOrderBody == null)
                {
                    Helper.saveLog("HandleSaveOrderRoute: failed to deserialize offline order body", TypeExceptionless.WARNING);
                    ForgetOrderHash(context.Body);
                    return new RouteResult(CreateMsg(false, GlobalString.localserver_send_info_is_empty, 0));
                }

                // An order for another branch is rejected after the counter has advanced. The
                // reply carries the code that was assigned but never stored.
                if (offlineOrderBody.branch_id != Program.RnadSetting.branch_id)
                {
                    ForgetOrderHash(context.Body);
                    return new RouteResult(CreateMsg(false, GlobalString.offline_order_not_for_this_branch, off_code));
                }

                // The order is appended to the encrypted file before it is added to the grid and
                // sent to print.
                FilesHelper.AppendJsonToEncryptedFile(Path.Combine(Program.pathFile, Program.cachePath, Program.jsonOfflineOrdersPath), keyValueJson);
                OfflineOrderGrid offlineOrderGrid = Helper.CreateOfflineOrderGrid(offlineOrderBody);
                context.Server.offlineOrderInterface.NewOfflineOrderToGrid(offlineOrderGrid);
                context.Server.offlineOrderInterface.NewOfflineOrderToPrint(offlineOrderBody);
            }

            // {orderCode} in the localized text is replaced with the assigned code, which is also
            // returned as offlineCode.
            string successMsg = GlobalString.owin_server_save_order_successful.Replace("{orderCode}", off_code.ToString());
            return new RouteResult(CreateMsg(true, successMsg, off_code));
        }

        // ==================== SAVE ORDER (FULL) ====================

        public static async Task<RouteResult> HandleSaveOrderRoute(RouteContext context)
        {
            // Same sequence as HandleSaveOrder2Route, step for step: empty check, duplicate block,
            // counter, forward or stamp-store-print, and forgetting the hash before each error
            // return.
            string body = context.Body;
            if (string.IsNullOrEmpty(body))
            {
                return new RouteResult(CreateMsg(false, GlobalString.localserver_send_info_is_empty, 0));
            }

            if (IsDuplicateOrder(body))
            {
                Helper.saveLog("Duplicate offline order detected and blocked", TypeExceptionless.WARNING);
                return new RouteResult(CreateMsg(true, GlobalString.offline_order_duplicate_blocked, 0));
            }

            int orderNumber;
            lock (_orderCounterLock)
            {
                orderNumber = ++Program.RnadSetting.number_of_offline_order;
            }

            // 1. NOT SERVER PRINTER: Forward to 60124
            if (!Helper.iAmServerPrinter())
            {
                if (await Helper.isAccessIpToIp(Program.RnadSetting.server_ip_printer))
                {
                    string url = "http://" + Program.RnadSetting.server_ip_printer + ":60124/saveorder";
                    string res = await Helper.MakeSecureRequestToCSharp("POST", url, body);
                    if (res == null)
                    {
                        ForgetOrderHash(context.Body);
                        string m = CreateMsg(false, GlobalString.offline_order_dont_find_server_printer, 0);
                        return new RouteResult(m);
                    }
                    ResponseLocalServer forwarded = Helper.DeserializeFromJson<ResponseLocalServer>(res);
                    if (forwarded == null || !forwarded.status)
                    {
                        ForgetOrderHash(context.Body);
                    }
                    return new RouteResult(res);
                }
                ForgetOrderHash(context.Body);
                return new RouteResult(CreateMsg(false, GlobalString.offline_order_dont_find_server_printer, 0));
            }

            // 2. I AM SERVER PRINTER: Process and print
            uint off_code = uint.Parse(Program.RnadSetting.first_of_offline_order_number.ToString() + orderNumber.ToString());
            DateTime nowUtc = DateTime.UtcNow;

            string jsonDateTime = nowUtc.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);

            body = AppendOfflineOrderFields(body, off_code, jsonDateTime);
            if (body == null)
            {
                Helper.saveLog("HandleSaveOrderRoute: failed to deserialize offline order body", TypeExceptionless.WARNING);
                ForgetOrderHash(context.Body);
                return new RouteResult(CreateMsg(false, GlobalString.localserver_send_info_is_empty, 0));
            }

            string keyValueJson = JsonConvert.ToString(off_code.ToString()) + " : " + body;

            if (context.Server.offlineOrderInterface != null)
            {
                OfflineOrderBody offlineOrderBody = Helper.DeserializeFromJson<OfflineOrderBody>(body);
                if (offlineOrderBody == null)
                {
                    Helper.saveLog("HandleSaveOrderRoute: failed to deserialize offline order body", TypeExceptionless.WARNING);
                    ForgetOrderHash(context.Body);
                    return new RouteResult(CreateMsg(false, GlobalString.localserver_send_info_is_empty, 0));
                }

                if (offlineOrderBody.branch_id != Program.RnadSetting.branch_id)
                {
                    ForgetOrderHash(context.Body);
                    return new RouteResult(CreateMsg(false, GlobalString.offline_order_not_for_this_branch, off_code));
                }

                FilesHelper.AppendJsonToEncryptedFile(Path.Combine(Program.pathFile, Program.cachePath, Program.jsonOfflineOrdersPath), keyValueJson);
                OfflineOrderGrid offlineOrderGrid = Helper.CreateOfflineOrderGrid(offlineOrderBody);
                context.Server.offlineOrderInterface.NewOfflineOrderToGrid(offlineOrderGrid);
                context.Server.offlineOrderInterface.NewOfflineOrderToPrint(offlineOrderBody);
            }

            string successMsg = GlobalString.owin_server_save_order_successful.Replace("{orderCode}", off_code.ToString());
            return new RouteResult(CreateMsg(true, successMsg, off_code));
        }

        // ==================== GET DATA ====================

        public static async Task<RouteResult> HandleGetDataRoute(RouteContext context)
        {
            // The value stays null for methods other than POST and GET. In that case ordersInfo
            // keeps whatever an earlier request stored.
            LocalServerGetData localServerGetData = null;

            if (context.Request.HttpMethod == "POST")
            {
                localServerGetData = Helper.DeserializeFromJson<LocalServerGetData>(context.Body);
            }
            else if (context.Request.HttpMethod == "GET")
            {
                localServerGetData = new LocalServerGetData();
                // order_ids is itself JSON text, an array of integers such as [12,15], and it is
                // parsed the same way for both methods.
                localServerGetData.order_ids = context.Request.QueryString["order_ids"];
            }

            if (localServerGetData != null && !string.IsNullOrEmpty(localServerGetData.order_ids))
            {
                // If the array does not parse, the empty list makes ordersInfo an empty
                // dictionary, which replaces the previous one.
                List<int> ordersId = Helper.DeserializeFromJson<List<int>>(localServerGetData.order_ids) ?? new List<int>();
                Dictionary<string, object> ordersInfo = new Dictionary<string, object>();

                for (int i = 0; i < ordersId.Count; i++)
                {
                    // Repeated ids and ids missing from Main.offlineOrderRegistered are skipped.
                    // For example, [12,12,99] with only 12 registered yields one entry.
                    if (!ordersInfo.ContainsKey(ordersId[i].ToString()) && Main.offlineOrderRegistered.ContainsKey(ordersId[i].ToString()))
                    {
                        SendOfflineOrderToPanel info = new SendOfflineOrderToPanel(
                            ordersId[i].ToString(),
                            Main.offlineOrderRegistered[ordersId[i].ToString()].orderIdServer,
                            Main.offlineOrderRegistered[ordersId[i].ToString()].orderCodeServer);

                        // When both the server order id and the order code are 0, the stored
                        // message for that order is attached.
                        if (info.onlineOrderId == 0 && info.orderCode == 0)
                        {
                            info.message = Main.offlineOrderRegistered[ordersId[i].ToString()].message;
                        }

                        ordersInfo.Add(ordersId[i].ToString(), info);
                    }
                }

                // The result is written onto the shared localServerInfo, so it is serialized below
                // with that object's other fields and stays there for later requests.
                context.Server.localServerInfo.ordersInfo = ordersInfo;
            }

            // Caller-ID entries are rebuilt on each call: techno entries first, then POS entries.
            // A key present in both ends with the POS value.
            Dictionary<string, CallerId> callerIdInfos = new Dictionary<string, CallerId>();

            // technoCallerID ops for callerIDs
            Dictionary<string, CallerId> technoCallerIdInfos = context.Server.technoCallerID?.GetCallerIdInfos();
            if (technoCallerIdInfos != null)
            {
                foreach (KeyValuePair<string, CallerId> kvp in technoCallerIdInfos)
                {
                    callerIdInfos[kvp.Key] = kvp.Value;
                }
            }

            // posCallerID ops for callerIDs
            Dictionary<string, CallerId> posCallerIdInfos = context.Server.posCallerID?.GetCallerIdInfos();
            if (posCallerIdInfos != null)
            {
                foreach (KeyValuePair<string, CallerId> kvp in posCallerIdInfos)
                {
                    callerIdInfos[kvp.Key] = kvp.Value;
                }
            }

            context.Server.localServerInfo.callerIdInfos = callerIdInfos;

            string jsonResult = Helper.SerializeToJson(context.Server.localServerInfo);
            return new RouteResult(jsonResult);
        }

        // ==================== POS BANK ====================

        public static async Task<RouteResult> HandlePosBankRoute(RouteContext context)
        {
            try
            {
                // POST reads the body. GET fills only the five known query keys, and int.Parse
                // throws on a non-numeric value, which the catch turns into a generic error reply.
                SendInfoToPos stp = null;

                if (context.Request.HttpMethod == "POST")
                {
                    stp = Helper.DeserializeFromJson<SendInfoToPos>(context.Body);
                }
                else if (context.Request.HttpMethod == "GET")
                {
                    stp = new SendInfoToPos();
                    foreach (string key in context.Request.QueryString.AllKeys)
                    {
                        if (key == "amount")
                        {
                            stp.amount = int.Parse(context.Request.QueryString[key]);
                        }

                        if (key == "orderCode")
                        {
                            stp.orderCode = int.Parse(context.Request.QueryString[key]);
                        }

                        if (key == "offlineOrderCode")
                        {
                            stp.offlineOrderCode = int.Parse(context.Request.QueryString[key]);
                        }

                        if (key == "shopId")
                        {
                            stp.shopId = int.Parse(context.Request.QueryString[key]);
                        }

                        if (key == "pos_terminal_id")
                        {
                            stp.pos_terminal_id = int.Parse(context.Request.QueryString[key]);
                        }
                    }
                }

                // && binds tighter than ||, so this rejects a zero amount, a zero shop id, or a
                // request where both order codes are zero. One non-zero code is enough to pass.
                if (stp.amount == 0 || stp.shopId == 0 || stp.orderCode == 0 && stp.offlineOrderCode == 0)
                {
                    return new RouteResult(CreateMsg(false, GlobalString.localserver_error_in_program, 0));
                }

                if (stp.shopId != Program.RnadSetting.shop_id)
                {
                    return new RouteResult(CreateMsg(false, GlobalString.pos_shop_id_mismatch, 0));
                }

                // A zero terminal id is rejected before the lookup. A non-zero id that
                // FindTerminalById does not find gets the same message.
                if (stp.pos_terminal_id == 0)
                {
                    return new RouteResult(CreateMsg(false, GlobalString.pos_terminal_not_found, 0));
                }

                // An offline code takes precedence over the online order code.
                if (stp.offlineOrderCode != 0)
                {
                    stp.orderCode = stp.offlineOrderCode;
                }

                PosTerminal terminal = context.Server.FindTerminalById(stp.pos_terminal_id);
                if (terminal == null)
                {
                    return new RouteResult(CreateMsg(false, GlobalString.pos_terminal_not_found, 0));
                }

                // When monetary_unit equals the literal shown, the amount is multiplied by ten
                // before reaching the terminal, so 5000 becomes 50000. The reply amount is divided
                // back by ten below, while the stored record keeps 50000.
                if (Program.RnadSetting.monetary_unit == "تومان")
                {
                    stp.amount = stp.amount * 10;
                }

                // With IsFakePosOkEnabled no terminal is contacted. A successful result is built
                // locally, using the current tick count as both tracking ID and reference, and it
                // is saved and emitted like a real one.
                if (Program.IsFakePosOkEnabled)
                {
                    DateTime now = DateTime.Now;
                    var result = new Pos
                    {
                        orderCode = stp.orderCode,
                        status = true,
                        trackingID = now.Ticks.ToString(),
                        reference = now.Ticks.ToString(),
                        amount = stp.amount.ToString(),
                        terminalID = terminal.terminal_number ?? terminal.id.ToString(),
                        serialNo = terminal.serial_number ?? "",
                        date = now.ToString("yyyy-MM-dd"),
                        time = now.ToString("HH:mm:ss"),
                        cardNumber = "****-****-****-****",
                        message = "OK"
                    };

                    Pos GetInfoFromPosLocal = result;

                    RestoGetInfoToPos resultInfo = new RestoGetInfoToPos(stp, GetInfoFromPosLocal);
                    if (Program.RnadSetting.monetary_unit == "تومان")
                    {
                        resultInfo.amount = resultInfo.amount / 10;
                    }

                    SaveAndEmitPosTransaction(context.Server, terminal, GetInfoFromPosLocal, stp);

                    string jsonResult = Helper.SerializeToJson(resultInfo);
                    return new RouteResult(jsonResult);
                }

                // Awaits the terminal's reply. The response is then built from stp, which already
                // holds the converted amount and the chosen order code, and from this reply.
                Pos GetInfoFromPos = await context.Server.SendToPosAndWaitAsync(stp, terminal);

                RestoGetInfoToPos resultinfo = new RestoGetInfoToPos(stp, GetInfoFromPos);
                if (Program.RnadSetting.monetary_unit == "تومان")
                {
                    resultinfo.amount = resultinfo.amount / 10;
                }

                // SaveAndEmitPosTransaction returns void and is not awaited; the reply is
                // serialized straight after the call.
                SaveAndEmitPosTransaction(context.Server, terminal, GetInfoFromPos, stp);

                string jsonResult2 = Helper.SerializeToJson(resultinfo);
                return new RouteResult(jsonResult2);
            }
            catch (Exception ex)
            {
                Helper.saveLog("HandlePosBankRoute", TypeExceptionless.EXCEPTION, ex);
                return new RouteResult(CreateMsg(false, GlobalString.localserver_error_received_information, 0));
            }
        }

        /// <summary>
        /// Builds a record marked unsent, stores it and adds it to the grid. Only if the main
        /// form's socket is connected does it emit the record as pos_terminal_transaction, then
        /// mark it sent in the file and in the grid. Without a connection the record stays unsent.
        /// Everything runs inside Helper.SafeExecuteAsync under the given name.
        /// </summary>
        private static void SaveAndEmitPosTransaction(LocalServer server, PosTerminal terminal, Pos result, SendInfoToPos stp)
        {
            Helper.SafeExecuteAsync(async () =>
            {
                // orderCode comes from stp, which holds the offline code when one was given.
                // amountInRial takes stp.amount after any conversion, whereas amount is the
                // terminal's own string.
                var record = new PosTransactionRecord
                {
                    orderCode = stp.orderCode,
                    status = result.status,
                    trackingID = result.trackingID,
                    reference = result.reference,
                    amount = result.amount,
                    terminalID = result.terminalID,
                    serialNo = result.serialNo,
                    date = result.date,
                    time = result.time,
                    cardNumber = result.cardNumber,
                    message = result.message,
                    sentToServer = false,
                    createdAt = DateTime.Now,
                    shopId = Program.RnadSetting.shop_id,
                    branchId = Program.RnadSetting.branch_id,
                    posTerminalId = terminal.id,
                    amountInRial = stp.amount
                };

                await FilesHelper.AddPosTransactionAsync(record);

                server.mainForm?.AddPosTransactionToGrid(record);

                if (server.mainForm?.SocketManager != null && server.mainForm.SocketManager.IsConnected)
                {
                    // A true status maps to success and anything else to failed. trackingID
                    // becomes reference_number and reference becomes trace_number.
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
                        card_number = record.cardNumber
                    };

                    await server.mainForm.SocketManager.EmitAsync("pos_terminal_transaction", Helper.SerializeToJson(transaction));
                    // The record is marked sent only after EmitAsync completes; if the emit
                    // throws, this line is not reached and the record stays unsent.
                    await FilesHelper.MarkPosTransactionAsSentAsync(record);

                    server.mainForm?.UpdatePosTransactionSentStatus(record);
                }

            }, "SaveAndEmitPosTransaction");
        }

        /// <summary>
        /// Shared envelope for short replies; handlers pass 0 as the code when no offline code
        /// applies.
        /// </summary>
        private static string CreateMsg(bool status, string msg, uint orderID)
        {
            var r = new ResponseLocalServer
            {
                status = status,
                message = msg,
                offlineCode = orderID
            };

            return Helper.SerializeToJson(r);
        }
    }
}
