/*
 * Runs purchases on a LAN terminal through a PcPosFactory and maps its PosResult to the app's Pos
 * record. InitiateService checks the terminal by setting the LAN address, initializing the factory
 * and running ConnectionTest. SendAmountAndWaitAsync does not call it. Instead it repeats the
 * address and initialization steps itself on every sale under _sendLock on a pool thread, then
 * makes the synchronous PcStarterPurchase call and passes the result to SepToPos.
 */
using System;
using System.Threading.Tasks;
using SSP1126.PcPos.BaseClasses;
using SSP1126.PcPos.Infrastructure;
using BrariTia.Model;

namespace BrariTia.myClass.POS
{
    internal class Sep : AllPosInterFace
    {
        private readonly object _sendLock = new object();
        PcPosFactory _PcPosFactory;

        private Main form;

        public Sep()
        {
            try
            {
                _PcPosFactory = new PcPosFactory();
            }
            catch (Exception ex) { }
        }

        public bool InitiateService(PosTerminal terminal)
        {
            bool flag;
            // A false SetLan returns false at once. Otherwise the answer is whether ConnectionTest
            // returns a non-null value, and any exception from it counts as false.
            if (_PcPosFactory.SetLan(terminal.ip_address))
            {
                _PcPosFactory.Initialization(ResponseLanguage.Persian, 10, AsyncType.NonAsync);
                try
                {
                    flag = _PcPosFactory.ConnectionTest() != null;
                }
                catch (Exception exception)
                {
                    flag = false;
                }
            }
            else
            {
                return false;
            }
            return flag;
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
                        // The address is applied on every sale, so an IP change takes effect on
                        // the next one. A failed SetLan returns the not-initialized message.
                        if (!_PcPosFactory.SetLan(terminal.ip_address))
                        {
                            return new Pos { orderCode = stp.orderCode, status = false, message = brarifen.GlobalString.pos_error_not_initialized };
                        }

                        _PcPosFactory.Initialization(ResponseLanguage.Persian, 10, AsyncType.NonAsync);

                        // A null terminal_number is passed as an empty string.
                        string terminalNo = terminal.terminal_number ?? string.Empty;

                        // اجرای تراکنش به صورت sync
                        var result = _PcPosFactory.PcStarterPurchase(stp.amount.ToString(), string.Empty, stp.orderCode.ToString(), string.Empty, terminalNo, null, null);

                        // Any non-null result marks the terminal initialized, including a declined
                        // one, because success is decided later in SepToPos.
                        if (result != null)
                        {
                            long id = result.Id;
                            terminal.is_initialized = true;
                            return SepToPos(result, stp);
                        }

                        return new Pos { orderCode = stp.orderCode, status = false, message = brarifen.GlobalString.pos_error_not_initialized };
                    }
                    catch (Exception ex)
                    {
                        Helper.saveLog("Sep.SendAmountAndWaitAsync", TypeExceptionless.EXCEPTION, ex);
                        return new Pos { orderCode = stp.orderCode, status = false, message = ex.Message };
                    }
                }
            });
        }

        private Pos SepToPos(PosResult getPosSep, SendInfoToPos stp)
        {
            // Success means ResponseCode equals "0" after Helper.DeleteZeroAtFirst. RRN goes to
            // trackingID and TraceNumber goes to reference. CreatedDateTime is formatted with the
            // current thread culture, which this class never sets, and the time has no seconds.
            return new Pos()
            {
                orderCode = stp.orderCode,
                status = (Helper.DeleteZeroAtFirst(getPosSep.ResponseCode) == "0"),
                trackingID = getPosSep.RRN,
                reference = Helper.DeleteZeroAtFirst(getPosSep.TraceNumber),
                amount = Helper.addCommaToNumber(stp.amount),
                terminalID = Helper.DeleteZeroAtFirst(getPosSep.TerminalId),
                serialNo = Helper.DeleteZeroAtFirst(getPosSep.SerialId),
                date = getPosSep.CreatedDateTime.ToString("yyyy/MM/dd"),
                time = getPosSep.CreatedDateTime.ToString("HH:mm"),
                cardNumber = getPosSep.CardNumberMask,
                message = getPosSep.ResponseDescription
            };
        }
    }
}
