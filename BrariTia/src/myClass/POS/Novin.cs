/*
 * Runs card sales on a TCP/IP terminal through an event-driven PCPOS object and turns its
 * key=value reply into the app's Pos record. The constructor hooks ResponseReady to GetResponse.
 * SendAmountAndWaitAsync stores a fresh TaskCompletionSource in _responseTcs, sends the amount and
 * awaits that source. Either ResponseReady completes the source with the library-parsed reply, or
 * a 99-second timer cancels it. _sendGate lets one sale through at a time so the shared
 * _responseTcs has a single owner. ParseResponse and MapNovinError build the result.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using BrariTia.Model;

namespace BrariTia.myClass.POS
{
    internal class Novin : AllPosInterFace
    {
        public Intek.PcPosLibrary.PCPOS pcpos;
        /// <summary>
        /// Replaced before each send and completed from the library's event. Because the Try* calls
        /// are used, only the first completion counts and later ones are ignored.
        /// </summary>
        private TaskCompletionSource<string> _responseTcs;
        private readonly object _sendLock = new object();
        /// <summary>
        /// A SemaphoreSlim is used rather than the lock because the holder awaits the reply, and a
        /// lock cannot be held across an await.
        /// </summary>
        private readonly SemaphoreSlim _sendGate = new SemaphoreSlim(1, 1);

        private Main form;

        public Novin()
        {
            pcpos = new Intek.PcPosLibrary.PCPOS();
            pcpos.GetResponse += ResponseReady;
        }

        /// <summary>
        /// The null-conditional calls make a reply that arrives before any sale has started a
        /// no-op. If GetParsedResp throws, the waiting sale fails with that exception, and the
        /// outer catch logs it a second time.
        /// </summary>
        private void ResponseReady(String raw_response)
        {
            try
            {
                string parsed = pcpos.Response.GetParsedResp(raw_response);
                _responseTcs?.TrySetResult(parsed);
            }
            catch (Exception ex)
            {
                Helper.saveLog("Novin.ResponseReady", TypeExceptionless.EXCEPTION, ex);
                _responseTcs?.TrySetException(ex);
            }
        }

        /// <summary>
        /// Only assigns connection type, IP and port and sets the thread culture. It opens no
        /// connection and always returns true.
        /// </summary>
        public bool InitiateService(PosTerminal terminal)
        {
            pcpos.ConnectionType = Intek.PcPosLibrary.PCPOS.cnType.cnTcpIp;
            pcpos.Ip = terminal.ip_address;
            pcpos.Port = terminal.port;
            CultureInfo culture = new CultureInfo(Program.TelnetecSetting.lang);
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;
            return true;
        }

        public void setForm(Main form)
        {
            this.form = form;
        }

        public async Task<Pos> SendAmountAndWaitAsync(SendInfoToPos stp, PosTerminal terminal)
        {
            // Created up front with orderCode so that the timeout and error paths can fill it in
            // and return it.
            var posGrid = new Pos { orderCode = stp.orderCode };

            return await Task.Run(async () =>
            {
                await _sendGate.WaitAsync();
                try
                {
                    // The lock covers setup only. The send and the wait are serialised by
                    // _sendGate, so each sale keeps its own _responseTcs until its reply arrives.
                    lock (_sendLock)
                    {
                        if (!terminal.is_initialized)
                        {
                            // Runs before every sale until one succeeds, so an IP or port change
                            // is picked up while is_initialized is false. Once it is true, later
                            // sales reuse the stored address.
                            InitiateService(terminal);
                            // do NOT set is_initialized here: Init() may succeed while
                            // the actual TCP connection hasn't happened yet.
                            // Trust it after a successful Response instead.
                        }
                    }

                    // Must exist before send_transaction. Otherwise a fast reply would find the
                    // previous sale's source, or none at all.
                    _responseTcs = new TaskCompletionSource<string>();

                    pcpos.Amount = stp.amount.ToString();
                    pcpos.send_transaction();

                    using (var cts = new System.Threading.CancellationTokenSource(TimeSpan.FromSeconds(99)))
                    {
                        // After 99 seconds the source is cancelled, so the await throws
                        // TaskCanceledException and the catch below returns the cancel-request
                        // message.
                        cts.Token.Register(() => _responseTcs?.TrySetCanceled());

                        string parsedResponse = await _responseTcs.Task;

                        var result = ParseResponse(parsedResponse, stp);
                        // Trust the terminal as connected (or restored, after a
                        // post-offline reconnect) only when a Response actually came back.
                        if (result.status) terminal.is_initialized = true;
                        return result;
                    }
                }
                catch (TaskCanceledException)
                {
                    posGrid.status = false;
                    posGrid.message = brarifen.GlobalString.pos_error_cancel_request;
                    posGrid.amount = Helper.addCommaToNumber(stp.amount);
                    return posGrid;
                }
                catch (Exception ex)
                {
                    Helper.saveLog("Novin.SendAmountAndWaitAsync", TypeExceptionless.EXCEPTION, ex);
                    posGrid.status = false;
                    posGrid.message = ex.Message;
                    posGrid.amount = Helper.addCommaToNumber(stp.amount);
                    return posGrid;
                }
                finally
                {
                    // Released on every path, including timeout and errors, so the next queued
                    // sale can start.
                    _sendGate.Release();
                }
            });
        }

        private Pos ParseResponse(string strResponse, SendInfoToPos stp)
        {
            Pos posGrid = new Pos();

            // Sets the culture again because after the await the code may resume on a different
            // pool thread from the one InitiateService ran on.
            CultureInfo culture = new CultureInfo(Program.TelnetecSetting.lang);
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;

            // Each CRLF-separated line is read as key=value. A line with no '=' or with more than
            // one is skipped, so a value containing '=' is lost. For example, 'RS = 00' yields key
            // RS and value 00 after trimming.
            String[] lines = strResponse.Split(new string[] { "\r\n" }, StringSplitOptions.None);
            if (lines != null)
            {
                for (int i = 0; i < lines.Length; i++)
                {
                    String[] keyandval = lines[i].Split(new char[] { '=' });
                    if (keyandval != null && keyandval.Length == 2)
                    {
                        string key = keyandval[0].Trim();
                        string val = keyandval[1].Trim();

                        // Only RS decides status: '00' is success, and any other value is failure
                        // with a mapped message. If there is no RS line, status is never assigned
                        // here.
                        if (key == "RS")
                        {
                            if (val == "00")
                            {
                                posGrid.status = true;
                            }
                            else
                            {
                                posGrid.status = false;
                                posGrid.message = MapNovinError(val);
                            }
                        }
                        else if (key == "TR")
                        {
                            posGrid.trackingID = val; // شماره پیگیری
                        }
                        else if (key == "PN")
                        {
                            posGrid.cardNumber = val; // شماره کارت
                        }
                        else if (key == "TM")
                        {
                            posGrid.terminalID = val; // کد پایانه (Terminal ID)
                        }
                        else if (key == "RN")
                        {
                            posGrid.reference = val; // شماره مرجع (RRN)
                        }
                        else if (key == "TI")
                        {
                            // TI must split on '-' into exactly two parts. The left part becomes
                            // date and the right part becomes time, both kept as sent.
                            if (val.Contains("-"))
                            {
                                string[] parts = val.Split('-');
                                if (parts.Length == 2)
                                {
                                    posGrid.date = parts[0];
                                    posGrid.time = parts[1];
                                }
                            }
                        }
                        else if (key == "SR")
                        {
                            posGrid.serialNo = val;
                        }
                    }


                    // Runs once per line. Split always returns at least one element, so even an
                    // empty reply gets amount and orderCode.
                    posGrid.amount = Helper.addCommaToNumber(stp.amount);
                    posGrid.orderCode = stp.orderCode;
                }
            }
            return posGrid;
        }

        /// <summary>
        /// Turns an RS code into a localised message. Any code outside the ten listed, such as
        /// '12', gets the invalid-transaction message.
        /// </summary>
        private string MapNovinError(string code)
        {
            switch (code)
            {
                case "50": return brarifen.GlobalString.pos_error_failure_to_communicate_with_the_center;
                case "51": return brarifen.GlobalString.pos_error_insufficient_inventory;
                case "54": return brarifen.GlobalString.pos_error_card_has_expired;
                case "55": return brarifen.GlobalString.pos_error_card_password_is_wrong;
                case "56": return brarifen.GlobalString.pos_error_card_is_invalid;
                case "57": return brarifen.GlobalString.pos_error_unauthorized_transaction;
                case "58": return brarifen.GlobalString.pos_error_terminal_is_not_authorized;
                case "61": return brarifen.GlobalString.pos_error_transaction_amount_is_over_the_limit;
                case "65": return brarifen.GlobalString.pos_error_number_of_incorrect_password_entries_has_exceeded_limit;
                case "99": return brarifen.GlobalString.pos_error_cancel_request;
                default: return brarifen.GlobalString.pos_error_transaction_is_invalid;
            }
        }
    }
}
