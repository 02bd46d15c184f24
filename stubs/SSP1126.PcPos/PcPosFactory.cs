// Stand-in for SSP1126.PcPos, the card reader library the Sep driver uses: PcPosFactory with
// SetLan (the terminal's IP), Initialization, ConnectionTest and PcStarterPurchase, which answers
// in-process as the terminal would with a PosResult. An amount above zero is approved
// (ResponseCode "00") with a new RRN and trace number, the terminal number asked for, the card and
// the time; a zero, negative or non-numeric amount is refused (ResponseCode "13"). Texts follow the
// ResponseLanguage set by Initialization. Without SetLan the link test answers null and a purchase
// throws.
using System;
using System.Globalization;
using System.Net;
using System.Threading;
using SSP1126.PcPos.Infrastructure;

namespace SSP1126.PcPos.Infrastructure
{
    public enum ResponseLanguage { Persian, English }
    public enum AsyncType { Async, NonAsync }
}

namespace SSP1126.PcPos.BaseClasses
{
    public class PosResult
    {
        public long Id { get; set; }
        public string ResponseCode { get; set; }
        public string ResponseDescription { get; set; }
        public string RRN { get; set; }
        public string TraceNumber { get; set; }
        public string TerminalId { get; set; }
        public string SerialId { get; set; }
        public string CardNumberMask { get; set; }
        public DateTime CreatedDateTime { get; set; }
    }

    public class PcPosFactory
    {
        /// <summary>The stand-in reader's serial number and the card it reads.</summary>
        private const string SerialNumber = "71000001", CardMask = "999999******0001";
        private static int trace = new Random().Next(1, 900000);
        private IPAddress ip;
        private ResponseLanguage language;

        public bool SetLan(string ipAddress)
        {
            return IPAddress.TryParse(ipAddress, out ip);
        }

        public void Initialization(ResponseLanguage language, int timeout, AsyncType asyncType)
        {
            this.language = language;
        }

        public PosResult ConnectionTest()
        {
            if (ip == null) return null;
            return new PosResult { ResponseCode = "00", ResponseDescription = Text("ارتباط برقرار است", "Connected"), SerialId = SerialNumber, CreatedDateTime = DateTime.Now };
        }

        public PosResult PcStarterPurchase(string amount, string accountId, string orderId, string payerId, string terminalId, string additionalData, string description)
        {
            if (ip == null)
                throw new InvalidOperationException("No terminal address set");
            long value;
            int tr = Interlocked.Increment(ref trace) % 1000000;
            PosResult result = new PosResult { Id = tr, TerminalId = terminalId, SerialId = SerialNumber, CreatedDateTime = DateTime.Now };
            if (!long.TryParse(amount, out value) || value <= 0)
            {
                result.ResponseCode = "13";
                result.ResponseDescription = Text("مبلغ نامعتبر است", "Invalid amount");
            }
            else
            {
                result.ResponseCode = "00";
                result.ResponseDescription = Text("تراکنش موفق", "Approved");
                result.TraceNumber = tr.ToString("D6");
                result.RRN = result.CreatedDateTime.ToString("yyMMdd", CultureInfo.InvariantCulture) + result.TraceNumber;
                result.CardNumberMask = CardMask;
            }
            return result;
        }

        private string Text(string persian, string english) => language == ResponseLanguage.Persian ? persian : english;
    }
}
