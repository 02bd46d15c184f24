// Stand-in for Intek.PcPosLibrary, the card reader library the Parsian and Novin drivers use:
// PCPOS with the members they call. It answers in-process as the terminal would: send_transaction
// raises GetResponse (on another thread, as the device's answer arrives) with the raw answer,
// fields of a 2-letter tag, a 3-digit length and the value; Response.GetParsedResp turns it into
// CRLF-separated KEY=VALUE lines. An amount above zero is approved (RS=00) with a new trace (TR)
// and reference (RN) number, the terminal (TM), the card (PN) and the time (TI=date-time); a zero,
// negative or non-numeric amount is refused (RS=13). No address set: no link, send throws.
using System;
using System.Globalization;
using System.Text;
using System.Threading;

namespace Intek.PcPosLibrary
{
    public delegate void ResponseEventHandler(string response);

    public class PCPOS
    {
        public enum cnType { cnTcpIp, cnSerial }

        /// <summary>The stand-in reader's own terminal number and the card it reads.</summary>
        private const string TerminalNumber = "31000001", CardMask = "999999******0001";
        private static int trace = new Random().Next(1, 900000);

        public cnType ConnectionType { get; set; }
        public string Ip { get; set; }
        public int Port { get; set; }
        public string Amount { get; set; }
        public PosResponse Response { get; } = new PosResponse();
        public event ResponseEventHandler GetResponse;

        public void send_transaction()
        {
            if (ConnectionType == cnType.cnTcpIp && (string.IsNullOrEmpty(Ip) || Port <= 0))
                throw new InvalidOperationException("No terminal address set");
            long amount;
            string raw;
            if (!long.TryParse(Amount, out amount) || amount <= 0)
                raw = Field("RS", "13") + Field("TM", TerminalNumber);
            else
            {
                DateTime now = DateTime.Now;
                int tr = Interlocked.Increment(ref trace) % 1000000;
                raw = Field("RS", "00") + Field("AM", amount.ToString()) + Field("TR", tr.ToString("D6"))
                    + Field("RN", now.ToString("yyMMdd", CultureInfo.InvariantCulture) + tr.ToString("D6")) + Field("TM", TerminalNumber)
                    + Field("PN", CardMask) + Field("TI", now.ToString("yyyy/MM/dd-HH:mm:ss", CultureInfo.InvariantCulture));
            }
            ThreadPool.QueueUserWorkItem(_ => GetResponse?.Invoke(raw));
        }

        private static string Field(string tag, string value) => tag + value.Length.ToString("D3") + value;
    }

    public class PosResponse
    {
        public string GetParsedResp(string raw)
        {
            StringBuilder lines = new StringBuilder();
            for (int i = 0; i + 5 <= raw.Length;)
            {
                int length = int.Parse(raw.Substring(i + 2, 3));
                if (lines.Length > 0) lines.Append("\r\n");
                lines.Append(raw.Substring(i, 2)).Append('=').Append(raw.Substring(i + 5, length));
                i += 5 + length;
            }
            return lines.ToString();
        }
    }
}
