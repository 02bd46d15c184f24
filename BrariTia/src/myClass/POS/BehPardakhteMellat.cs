/*
 * Wraps a TCP/IP card terminal in a Transaction built over a Transaction.Connection, and maps its
 * Result to the app's Pos record. InitiateService loads the terminal's IP, port and a 99000 read
 * timeout into both the instance connection and the static POS_IpPort, then builds transaction.
 * SendAmountAndWaitAsync runs on a pool thread under _sendLock. It sets up or refreshes that
 * address, pads the order code into a pay id, makes the synchronous Debits_Goods_And_Service call
 * and hands the Result to ConvertToPos. Failures come back as a Pos with status false.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using POS_PC_v3;
using BrariTia.Model;

namespace BrariTia.myClass.POS
{
    internal class BehPardakhteMellat : AllPosInterFace
    {
        private readonly object _sendLock = new object();
        POS_PC_v3.Transaction transaction;
        /// <summary>
        /// Created by Init and then reused. InitiateService builds a new transaction around it
        /// every time it runs.
        /// </summary>
        Transaction.Connection connection;

        private Main form;

        public void Init()
        {

            connection = new Transaction.Connection();

        }

        public bool InitiateService(PosTerminal terminal)
        {
            CultureInfo culture = new CultureInfo(Program.TelnetecSetting.lang);
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;

            if (connection is null)
            {
                Init();
            }
            try
            {
                // POSPC_CommunicationType and POS_IpPort are static, so their values apply
                // process-wide rather than only to this instance.
                Transaction.Connection.POSPC_CommunicationType = "TCP/IP";
                connection.CommunicationType = "TCP/IP";
                connection.POSPC_TCPCOMMU_SocketRecTimeout = 99000;
                // Convert.ToInt16 throws for a port above 32767. The catch below turns that into a
                // false return.
                connection.POS_PORTtcp = Convert.ToInt16(terminal.port);
                connection.POS_IP = terminal.ip_address;
                Transaction.Connection.POS_IpPort = new Transaction.Connection.TcpIpInfo()
                {
                    IP = terminal.ip_address,
                    PORT = Convert.ToInt16(terminal.port),
                    ReadTimeout = (Int32)99000
                };
                transaction = new Transaction(connection);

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
                        if (!terminal.is_initialized)
                        {
                            if (!InitiateService(terminal))
                                return new Pos { orderCode = stp.orderCode, status = false, message = brarifen.GlobalString.pos_error_not_initialized };
                            terminal.is_initialized = true;
                        }
                        else if (connection != null)
                        {
                            // apply latest terminal IP/port (supports IP change)
                            connection.POS_PORTtcp = Convert.ToInt16(terminal.port);
                            connection.POS_IP = terminal.ip_address;
                            // The static POS_IpPort is rebuilt along with the instance fields so
                            // that a changed IP or port reaches both.
                            Transaction.Connection.POS_IpPort = new Transaction.Connection.TcpIpInfo()
                            {
                                IP = terminal.ip_address,
                                PORT = Convert.ToInt16(terminal.port),
                                ReadTimeout = 99000
                            };
                        }
                        // Handles a terminal already marked initialized while this object has no
                        // transaction, for example a fresh adapter instance. If setup fails here,
                        // the sale reports socket-disconnected instead of not-initialized.
                        if (transaction == null)
                        {
                            if (!InitiateService(terminal))
                                return new Pos { orderCode = stp.orderCode, status = false, message = brarifen.GlobalString.pos_error_socket_disconnected };
                            terminal.is_initialized = true;
                        }

                        // Order codes shorter than four characters get 10000 added. For example, 7
                        // becomes 10007 and 123 becomes 10123, while 4567 stays 4567. The unpadded
                        // order code is still passed as the second argument.
                        string payId = stp.orderCode.ToString();
                        if (payId.Length < 4)
                        {
                            // pad to min 4 digits
                            payId = (10000 + stp.orderCode).ToString();
                        }

                        // sync call
                        POS_PC_v3.Result result = transaction.Debits_Goods_And_Service("0", stp.orderCode.ToString(),
                            "1", stp.amount.ToString(), payId, "Telnetec.ir", "0");

                        // A null Result is reported with the not-initialized message.
                        if (result != null)
                            return ConvertToPos(result, stp);

                        return new Pos { orderCode = stp.orderCode, status = false, message = brarifen.GlobalString.pos_error_not_initialized };
                    }
                    catch (Exception ex)
                    {
                        Helper.saveLog("BehPardakhteMellat.SendAmountAndWaitAsync", TypeExceptionless.EXCEPTION, ex);
                        return new Pos { orderCode = stp.orderCode, status = false, message = ex.Message };
                    }
                }
            });
        }

        private Pos ConvertToPos(POS_PC_v3.Result result, SendInfoToPos stp)
        {
            Pos posGrid = new Pos();

            // Sets the culture again because this pool thread may not have run InitiateService
            // during this sale, and the fallback date below is formatted with that culture.
            CultureInfo culture = new CultureInfo(Program.TelnetecSetting.lang);
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;

            // If TransactionDate is missing or contains five zeros in a row, the local clock is
            // used. Otherwise the terminal's date and time strings are copied unchanged. The
            // fallback time is formatted without seconds.
            if (result.TransactionDate != null && result.TransactionDate.Contains("00000") == false)
            {
                posGrid.date = result.TransactionDate;
                posGrid.time = result.TransactionTime;
            }
            else
            {
                DateTime date = DateTime.Now;
                posGrid.date = date.ToString("yyyy/MM/dd");
                posGrid.time = date.ToString("HH:mm");
            }

            posGrid.amount = Helper.addCommaToNumber(stp.amount);
            posGrid.orderCode = stp.orderCode;
            posGrid.reference = Helper.DeleteZeroAtFirst(result.TraceNumber.ToString());
            // Only ReturnCode 100 counts as success. TraceNumber becomes reference and AccountNo
            // becomes trackingID.
            posGrid.status = (100 == result.ReturnCode);
            posGrid.terminalID = Helper.DeleteZeroAtFirst(result.TerminalNo.ToString());
            posGrid.trackingID = Helper.DeleteZeroAtFirst(result.AccountNo.ToString());
            posGrid.cardNumber = result.PAN;

            // Return codes map to messages as follows: 200 to the generic error, 100 to success,
            // 178 to busy, and 111, 123 and 168 to 170 to socket-disconnected. Every other code
            // maps to not-success.
            if (200 == result.ReturnCode)
                posGrid.message = brarifen.GlobalString.pos_error_other;
            else if (100 == result.ReturnCode)
                posGrid.message = brarifen.GlobalString.pos_success_payment;
            else if (178 == result.ReturnCode)
                posGrid.message = brarifen.GlobalString.pos_error_busy;
            else if (111 == result.ReturnCode || 123 == result.ReturnCode || 168 == result.ReturnCode || 169 == result.ReturnCode || 170 == result.ReturnCode)
                posGrid.message = brarifen.GlobalString.pos_error_socket_disconnected;
            else
                posGrid.message = brarifen.GlobalString.pos_error_not_success;

            return posGrid;
        }
    }
}
