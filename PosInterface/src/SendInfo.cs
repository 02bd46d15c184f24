using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;

namespace PosInterface
{
    /// <summary>
    /// Sends one sale to the card reader, over LAN (TCP) or a serial port, and builds the
    /// PaymentResult from the terminal's answer. Each DoPayment opens the link, sends, waits for
    /// the answer up to ReceiveTimeout milliseconds and closes the link.
    ///
    /// Wire format, both ways: 4 ASCII digits giving the byte length of the UTF-8 text that follows;
    /// the text is KEY=VALUE fields separated by ';'.
    ///   request:  TYPE=SALE;AMOUNT=15000;BILL=1234;DATE=20261213164500
    ///   answer:   CODE=0;MSG=Approved;AMOUNT=15000;RRN=261213000042;STAN=42;DATE=20261213164512;MERCHANT=…;TERMINAL=…
    /// CODE 0 is approved; any other CODE is the terminal's refusal, MSG its text. Failures on this
    /// side use negative codes: -1 not initialized or terminal not reachable, -2 no answer in time,
    /// -3 answer not understood.
    /// </summary>
    [GuidAttribute("A087F64C-5B8F-4199-96E0-01A7044984BC"),
     ClassInterface(ClassInterfaceType.None),
     ProgIdAttribute("PosInterface.SendInfo")]
    public class SendInfo : IsendInfo
    {
        private string _SerialPortName;
        private Int32 _BaudRate;
        private string _IpAdressStr;
        private Int32 _PortNumber;
        private bool _serial;
        private bool _initialized;
        private int _ReceiveTimeout = 99000;

        #region Getter & Setter
        public string SerialPortName
        {
            set { _SerialPortName = value; }
            get { return _SerialPortName; }
        }

        public Int32 BaudRate
        {
            set { _BaudRate = value; }
            get { return _BaudRate; }
        }

        public string IpAdressStr
        {
            set { _IpAdressStr = value; }
            get { return _IpAdressStr; }
        }

        public Int32 PortNumber
        {
            set { _PortNumber = value; }
            get { return _PortNumber; }
        }

        /// <summary>
        /// Milliseconds to wait for the link and for the terminal's answer (the card holder's time
        /// included). Not on IsendInfo, so COM clients keep the 99 s default.
        /// </summary>
        public int ReceiveTimeout
        {
            set { _ReceiveTimeout = value; }
            get { return _ReceiveTimeout; }
        }
        #endregion

        public void InitializeSerialSend(string SerialPortName, int BaudRate)
        {
            this.SerialPortName = SerialPortName;
            this.BaudRate = BaudRate;
            _serial = true;
            _initialized = true;
        }

        public void InitializeLANSend(string IpAddressStr, int PortNumber)
        {
            IpAdressStr = IpAddressStr;
            this.PortNumber = PortNumber;
            _serial = false;
            _initialized = true;
        }

        public PaymentResult DoPayment(long PaymentAmount, string BillNumber, System.DateTime Date)
        {
            PaymentResult result = new PaymentResult();
            result.TranType = Enums.TransactionType.Sale;
            result.PaymentAmount = PaymentAmount;
            if (!_initialized)
                return Fail(result, -1, "Not initialized");

            string request = "TYPE=SALE;AMOUNT=" + PaymentAmount + ";BILL=" + BillNumber
                + ";DATE=" + Date.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture);
            string answer;
            try
            {
                answer = _serial ? ExchangeSerial(request) : ExchangeLAN(request);
            }
            catch (Exception ex) when (ex is TimeoutException || (ex.InnerException as SocketException)?.SocketErrorCode == SocketError.TimedOut
                                       || (ex.InnerException as SocketException)?.SocketErrorCode == SocketError.WouldBlock)
            {
                return Fail(result, -2, "No answer from the terminal");
            }
            catch (Exception ex) when (ex is EndOfStreamException || ex is FormatException)
            {
                return Fail(result, -3, "Answer not understood");
            }
            catch (Exception ex)
            {
                return Fail(result, -1, "Terminal not reachable: " + ex.Message);
            }

            Dictionary<string, string> fields = new Dictionary<string, string>();
            foreach (string field in answer.Split(';'))
            {
                int eq = field.IndexOf('=');
                if (eq > 0)
                    fields[field.Substring(0, eq)] = field.Substring(eq + 1);
            }
            try
            {
                result.ErrorCode = int.Parse(fields["CODE"]);
                result.ErrorMsg = fields.ContainsKey("MSG") ? fields["MSG"] : "";
                if (fields.ContainsKey("AMOUNT")) result.PaymentAmount = long.Parse(fields["AMOUNT"]);
                if (fields.ContainsKey("RRN")) result.RRN = long.Parse(fields["RRN"]);
                if (fields.ContainsKey("STAN")) result.Stan = long.Parse(fields["STAN"]);
                if (fields.ContainsKey("DATE")) result.DateTime = fields["DATE"];
                if (fields.ContainsKey("MERCHANT")) result.MerchantId = long.Parse(fields["MERCHANT"]);
                if (fields.ContainsKey("TERMINAL")) result.TerminalId = long.Parse(fields["TERMINAL"]);
            }
            catch (Exception)
            {
                return Fail(result, -3, "Answer not understood: " + answer);
            }
            return result;
        }

        private static PaymentResult Fail(PaymentResult result, int code, string message)
        {
            result.ErrorCode = code;
            result.ErrorMsg = message;
            result.DateTime = null;
            return result;
        }

        private string ExchangeLAN(string request)
        {
            using (TcpClient client = new TcpClient())
            {
                IAsyncResult connect = client.BeginConnect(IpAdressStr, PortNumber, null, null);
                if (!connect.AsyncWaitHandle.WaitOne(ReceiveTimeout))
                    throw new TimeoutException();
                client.EndConnect(connect);
                NetworkStream stream = client.GetStream();
                stream.ReadTimeout = ReceiveTimeout;
                return Exchange(stream, request);
            }
        }

        private string ExchangeSerial(string request)
        {
            using (SerialPort port = new SerialPort(SerialPortName, BaudRate))
            {
                port.ReadTimeout = ReceiveTimeout;
                port.WriteTimeout = ReceiveTimeout;
                port.Open();
                return Exchange(port.BaseStream, request);
            }
        }

        /// <summary>
        /// Writes the request as one frame and reads one frame back.
        /// </summary>
        private static string Exchange(Stream stream, string request)
        {
            byte[] body = Encoding.UTF8.GetBytes(request);
            byte[] frame = Encoding.ASCII.GetBytes(body.Length.ToString("D4"));
            stream.Write(frame, 0, frame.Length);
            stream.Write(body, 0, body.Length);
            stream.Flush();

            int length = int.Parse(Encoding.ASCII.GetString(ReadExactly(stream, 4)));
            return Encoding.UTF8.GetString(ReadExactly(stream, length));
        }

        private static byte[] ReadExactly(Stream stream, int count)
        {
            byte[] buffer = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n == 0)
                    throw new EndOfStreamException();
                read += n;
            }
            return buffer;
        }
    }
}
