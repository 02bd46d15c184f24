/*
 * Drives a LAN card terminal through a SendInfo object and turns its PaymentResult into the app's
 * Pos record. InitiateService creates SendInfo on first use via Init and points it at the
 * terminal's IP and port. SendAmountAndWaitAsync does that setup on the first sale and refreshes
 * the address on later ones. It then makes the synchronous DoPayment call on a pool thread under
 * _sendLock and passes the result to ConvertToPos. Setup failures, null results and exceptions all
 * come back as a Pos with status false rather than as a throw.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using PosInterface;
using BrariTia.Model;

namespace BrariTia.myClass.POS
{
    internal class AP : AllPosInterFace
    {
        /// <summary>
        /// Serialises sales so that two callers never reconfigure or use the shared sendInfo at the
        /// same time.
        /// </summary>
        private readonly object _sendLock = new object();
        SendInfo sendInfo;

        private Main form;

        public void Init()
        {

            sendInfo = new SendInfo();

        }

        public bool InitiateService(PosTerminal terminal)
        {
            // Sets the current thread's culture from the configured language. Inside Task.Run this
            // is the pool thread that goes on to format the result dates.
            CultureInfo culture = new CultureInfo(Program.TelnetecSetting.lang);
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;

            if (sendInfo is null)
            {
                Init();
            }
            try
            {
                // An exception from InitializeLANSend or the property sets makes this return
                // false. The caller then reports pos_error_not_initialized and leaves
                // is_initialized unset, so the next sale tries setup again.
                sendInfo.InitializeLANSend(terminal.ip_address, terminal.port);
                sendInfo.IpAdressStr = terminal.ip_address;
                sendInfo.PortNumber = terminal.port;
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        public void setForm(Main form)
        {
            this.form = form;
        }

        public Task<Pos> SendAmountAndWaitAsync(SendInfoToPos stp, PosTerminal terminal)
        {
            return Task.Run(() =>
            {
                lock (_sendLock)
                {
                    try
                    {
                        // is_initialized lives on the terminal object, so it persists across sales
                        // and across adapter instances. It is set here only after InitiateService
                        // succeeds.
                        if (!terminal.is_initialized)
                        {
                            if (!InitiateService(terminal))
                                return new Pos { orderCode = stp.orderCode, status = false, message = brarifen.GlobalString.pos_error_not_initialized };
                            terminal.is_initialized = true;
                        }
                        else
                        {
                            // apply latest terminal IP/port (supports IP change)
                            sendInfo.InitializeLANSend(terminal.ip_address, terminal.port);
                            sendInfo.IpAdressStr = terminal.ip_address;
                            sendInfo.PortNumber = terminal.port;
                        }

                        // sync call
                        PaymentResult obj = sendInfo.DoPayment(stp.amount, "", default(DateTime));

                        // A null result gets the same not-initialized message as a setup failure.
                        if (obj != null)
                            return ConvertToPos(obj, stp);

                        return new Pos { orderCode = stp.orderCode, status = false, message = brarifen.GlobalString.pos_error_not_initialized };
                    }
                    catch (Exception ex)
                    {
                        Helper.saveLog("AP.SendAmountAndWaitAsync", TypeExceptionless.EXCEPTION, ex);
                        return new Pos { orderCode = stp.orderCode, status = false, message = ex.Message };
                    }
                }
            });
        }

        private Pos ConvertToPos(PaymentResult result, SendInfoToPos stp)
        {
            Pos posGrid = new Pos();
            string DatetimeFormat = "yyyyMMddHHmmss";
            DateTime date;

            // A missing timestamp, or one containing seven zeros in a row, falls back to the local
            // clock. Any other timestamp must be exactly 14 digits in yyyyMMddHHmmss form. If it
            // is not, ParseExact throws and the caller's catch returns a failed Pos with that
            // message.
            if (result.DateTime != null && result.DateTime.Contains("0000000") == false)
            {
                date = DateTime.ParseExact(result.DateTime, DatetimeFormat, null);
            }
            else
            {
                date = DateTime.Now;
            }

            // The '/' in these patterns becomes the current culture's date separator, and the year
            // follows that culture's calendar.
            posGrid.date = date.ToString("yyyy/MM/dd");
            posGrid.time = date.ToString("HH:mm:ss");
            posGrid.amount = Helper.addCommaToNumber(stp.amount);
            posGrid.orderCode = stp.orderCode;
            posGrid.reference = Helper.DeleteZeroAtFirst(result.RRN.ToString());
            // Only ErrorCode 0 counts as success. RRN becomes reference and Stan becomes
            // trackingID.
            posGrid.status = (result.ErrorCode == 0);
            posGrid.terminalID = Helper.DeleteZeroAtFirst(result.TerminalId.ToString());
            posGrid.trackingID = Helper.DeleteZeroAtFirst(result.Stan.ToString());
            posGrid.message = Helper.DeleteZeroAtFirst(result.ErrorMsg.ToString());


            return posGrid;
        }
    }
}
