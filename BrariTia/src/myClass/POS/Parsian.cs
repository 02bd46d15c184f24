/*
 * Handles sales on a TCP/IP terminal through an event-driven PCPOS object and maps its key=value
 * reply to a Pos. The constructor wires ResponseReady to GetResponse. Each SendAmountAndWaitAsync
 * call waits its turn on _sendGate, then installs a new TaskCompletionSource in _responseTcs,
 * sends the amount and awaits it. The source completes when ResponseReady delivers the
 * library-parsed reply, or it is cancelled by a 99-second timer. ParseResponse reads the fields,
 * and MapParsianError supplies messages for failed RS codes.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using System.Threading;
using System.Threading.Tasks;
using BrariTia.Model;

namespace BrariTia.myClass.POS
{
    internal class Parsian : AllPosInterFace
    {
        public Intek.PcPosLibrary.PCPOS pcpos;
        /// <summary>
        /// Shared between the sending task and the library's GetResponse event. Try* completion
        /// means a second or late completion is silently ignored.
        /// </summary>
        private TaskCompletionSource<string> _responseTcs;
        private readonly object _sendLock = new object();
        /// <summary>
        /// An async gate is needed because the sale awaits the terminal reply while holding it,
        /// which a lock statement cannot span.
        /// </summary>
        private readonly SemaphoreSlim _sendGate = new SemaphoreSlim(1, 1);

        private Main form;

        public Parsian()
        {
            pcpos = new Intek.PcPosLibrary.PCPOS();
            pcpos.GetResponse += ResponseReady;
        }

        /// <summary>
        /// If no sale has started, _responseTcs is null and the reply is dropped. A parse exception
        /// is logged here and passed to the waiting sale, whose catch logs it again.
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
                Helper.saveLog("Parsian.ResponseReady", TypeExceptionless.EXCEPTION, ex);
                _responseTcs?.TrySetException(ex);
            }
        }

        /// <summary>
        /// Stores only the connection type, IP and port and sets the thread culture. No connection
        /// is attempted and true is always returned.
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
            // Built before the gate with orderCode set, so that the cancel and error branches
            // return it.
            var posGrid = new Pos { orderCode = stp.orderCode };

            return await Task.Run(async () =>
            {
                await _sendGate.WaitAsync();
                try
                {
                    // Sends run one at a time through _sendGate, so each reply completes only
                    // its own caller's wait.
                    lock (_sendLock)
                    {
                        if (!terminal.is_initialized)
                        {
                            // Repeated on each sale until a successful reply sets is_initialized.
                            // After that, an IP or port change is not reapplied here.
                            InitiateService(terminal);
                            // do NOT set is_initialized here: Init() may succeed while
                            // the actual TCP connection hasn't happened yet.
                            // Trust it after a successful Response instead.
                        }
                    }

                    // Created before send_transaction so that a reply arriving quickly completes
                    // this sale's source.
                    _responseTcs = new TaskCompletionSource<string>();

                    pcpos.Amount = stp.amount.ToString();
                    pcpos.send_transaction();

                    using (var cts = new System.Threading.CancellationTokenSource(TimeSpan.FromSeconds(99)))
                    {
                        // When 99 seconds pass without a reply, cancelling the source makes the
                        // await throw TaskCanceledException, which becomes the cancel-request
                        // result.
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
                    Helper.saveLog("Parsian.SendAmountAndWaitAsync", TypeExceptionless.EXCEPTION, ex);
                    posGrid.status = false;
                    posGrid.message = ex.Message;
                    posGrid.amount = Helper.addCommaToNumber(stp.amount);
                    return posGrid;
                }
                finally
                {
                    // Runs whether the sale succeeds, times out or throws, so the gate is never
                    // left taken.
                    _sendGate.Release();
                }
            });
        }

        private Pos ParseResponse(string strResponse, SendInfoToPos stp)
        {
            Pos posGrid = new Pos();

            // The continuation after the await may run on another pool thread, so the culture is
            // applied again here.
            CultureInfo culture = new CultureInfo(Program.TelnetecSetting.lang);
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;

            // Splits the reply on CRLF and keeps only lines with exactly one '='. For example, 'TR
            // = 123' gives key TR and value 123 after trimming, while 'a=b=c' is ignored.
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

                        // Status comes only from RS: '00' means success, and anything else means
                        // failure with a mapped message. A reply without RS leaves status
                        // unassigned here.
                        if (key == "RS")
                        {
                            if (val == "00")
                            {
                                posGrid.status = true;
                            }
                            else
                            {
                                posGrid.status = false;
                                posGrid.message = MapParsianError(val);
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
                            // TI is used only when it splits on '-' into exactly two parts, which
                            // become date and time as sent.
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


                    // Assigned on every line. Because Split never returns an empty array, an empty
                    // reply still carries amount and orderCode.
                    posGrid.amount = Helper.addCommaToNumber(stp.amount);
                    posGrid.orderCode = stp.orderCode;
                }
            }
            return posGrid;
        }

        /// <summary>
        /// Maps failed RS codes to localised messages. Any code not among the ten cases, such as
        /// '12', gives the invalid-transaction message.
        /// </summary>
        private string MapParsianError(string code)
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
