/*
 * Drives a PC-POS terminal through the Kiccc Total driver: a sale amount goes to the device, and
 * its JSON reply becomes a Pos result. SendAmountAndWaitAsync runs on a worker thread and holds
 * _sendLock, so only one sale uses the shared driver at a time. The terminal is initiated lazily
 * and tracked by its is_initialized flag; after an ObjectDisposedException the driver is rebuilt
 * and reinitiated, and the sale is tried once more. Errors caught inside the lock come back as a
 * Pos with status false and a message instead of as exceptions.
 */
using System;
using System.Threading.Tasks;
using BrariTia.Model;
using brarifen;
using Kiccc.Ing.PcPos.TotalPOS;
using Kiccc.Ing.PcPos.Core;

namespace BrariTia.myClass.POS
{
    class IranKish : AllPosInterFace
    {
        private Total _tcpDriver;
        private readonly object _sendLock = new object();
        private Main form = null;

        public IranKish()
        {
            _tcpDriver = new Total();
        }

        /// <summary>
        /// Returns false instead of throwing when the driver's InitiateService fails; the caller
        /// decides whether to mark the terminal initialized.
        /// </summary>
        public bool InitiateService(PosTerminal terminal)
        {
            try
            {
                _tcpDriver.InitiateService(terminal.serial_number, terminal.merchant_code, terminal.terminal_number, terminal.ip_address, terminal.port, 200);
                return true;
            }
            catch (Exception)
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
                        // is_initialized lives on the terminal object, so it persists across
                        // calls, and it is set only after a successful InitiateService.
                        if (!terminal.is_initialized)
                        {
                            if (!InitiateService(terminal))
                            {
                                return new Pos() { orderCode = stp.orderCode, status = false, message = GlobalString.pos_error_not_initialized };
                            }
                            terminal.is_initialized = true;
                        }

                        string res = _tcpDriver.Sale(stp.amount.ToString() ?? "");
                        return ParseResponse(res, stp);
                    }
                    catch (ObjectDisposedException)
                    {
                        // A disposed driver is treated as a lost connection: the flag is cleared,
                        // a fresh Total is created and initiated, and the sale is retried exactly
                        // once. A failure on the retry is reported with its message, and a failed
                        // reinitiation returns the disconnected message.
                        terminal.is_initialized = false;
                        _tcpDriver = new Total();
                        if (InitiateService(terminal))
                        {
                            terminal.is_initialized = true;
                            try
                            {
                                string res2 = _tcpDriver.Sale(stp.amount.ToString() ?? "");
                                return ParseResponse(res2, stp);
                            }
                            catch (Exception e2)
                            {
                                return new Pos() { orderCode = stp.orderCode, status = false, message = string.Format(GlobalString.pos_error_disconnected_retry_failed, e2.Message) };
                            }
                        }
                        return new Pos() { orderCode = stp.orderCode, status = false, message = GlobalString.pos_error_disconnected };
                    }
                    catch (Exception e)
                    {
                        // Any other exception yields a failed Pos whose message joins the
                        // exception's message with the inner exception's message, which is empty
                        // when there is no inner exception.
                        return new Pos()
                        {
                            orderCode = stp.orderCode,
                            status = false,
                            message = string.Format("Exception : {0}\r\nInner Exception : {1}", e.Message, e.InnerException != null ? e.InnerException.Message : string.Empty)
                        };
                    }
                }
            });
        }

        private Pos ParseResponse(string json, SendInfoToPos stp)
        {
            GetPosIranKish LocalPosResult = Helper.DeserializeFromJson<GetPosIranKish>(json);
            // If the reply deserializes without a Result, the order is reported as failed with a
            // fixed text.
            if (LocalPosResult.Result != null)
            {
                return IrankishToPos(LocalPosResult, stp);
            }
            return new Pos()
            {
                orderCode = stp.orderCode,
                status = false,
                message = "No result from device"
            };
        }

        /// <summary>
        /// Maps the device result onto a Pos. It counts as success only when
        /// Helper.DeleteZeroAtFirst of RespCode equals "0". TraceNo, TerminalId and SerialNo go
        /// through the same helper. The amount comes from the requested stp.amount via
        /// Helper.addCommaToNumber, not from the device reply. RRN, the transaction date and time,
        /// and Pan are copied as received.
        /// </summary>
        private Pos IrankishToPos(GetPosIranKish sendInfoToPos, SendInfoToPos stp)
        {
            return new Pos()
            {
                orderCode = stp.orderCode,
                status = Helper.DeleteZeroAtFirst(sendInfoToPos.Result.RespCode) == "0",
                trackingID = sendInfoToPos.Result.RRN,
                reference = Helper.DeleteZeroAtFirst(sendInfoToPos.Result.TraceNo),
                amount = Helper.addCommaToNumber(stp.amount),
                terminalID = Helper.DeleteZeroAtFirst(sendInfoToPos.Result.TerminalId),
                serialNo = Helper.DeleteZeroAtFirst(sendInfoToPos.Result.SerialNo),
                date = sendInfoToPos.Result.TransactionDate,
                time = sendInfoToPos.Result.TransactionTime,
                cardNumber = sendInfoToPos.Result.Pan
            };
        }
    }
}
