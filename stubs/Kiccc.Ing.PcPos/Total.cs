// Stand-in for Kiccc.Ing.PcPos, the card reader library the IranKish driver uses: TotalPOS.Total
// with InitiateService (serial, merchant, terminal, ip, port, timeout) and Sale(amount), which
// answers in-process as the terminal would, as JSON {ActionResult, Description, Result{RRN,
// RespCode, SerialNo, TransactionDate, TransactionTime, Amount, TerminalId, TraceNo, Pan,
// PaymentlId, CRCResponse}}. An amount above zero is approved (RespCode "00") with a new RRN and
// trace number and the initiated terminal's numbers; a zero, negative or non-numeric amount is
// refused (RespCode "13"). A sale before InitiateService throws, as with no link.
using System;
using System.Globalization;
using System.Threading;
using System.Web.Script.Serialization;
using Kiccc.Ing.PcPos.Core;

namespace Kiccc.Ing.PcPos.Core
{
    public class SaleResponse
    {
        public string ActionResult { get; set; }
        public string Description { get; set; }
        public SaleResult Result { get; set; }
    }

    public class SaleResult
    {
        public string RRN { get; set; }
        public string RespCode { get; set; }
        public string SerialNo { get; set; }
        public string TransactionDate { get; set; }
        public string TransactionTime { get; set; }
        public string Amount { get; set; }
        public string TerminalId { get; set; }
        public string TraceNo { get; set; }
        public string Pan { get; set; }
        public string PaymentlId { get; set; }
        public string CRCResponse { get; set; }
    }
}

namespace Kiccc.Ing.PcPos.TotalPOS
{
    public class Total
    {
        private static int trace = new Random().Next(1, 900000);
        private string serialNo, terminalId, ip;

        public void InitiateService(string serialNo, string merchantId, string terminalId, string ip, int port, int timeout)
        {
            if (string.IsNullOrEmpty(ip) || port <= 0)
                throw new ArgumentException("No terminal address");
            this.serialNo = serialNo;
            this.terminalId = terminalId;
            this.ip = ip;
        }

        public string Sale(string amount)
        {
            if (ip == null)
                throw new InvalidOperationException("Service not initiated");
            long value;
            DateTime now = DateTime.Now;
            SaleResult result = new SaleResult { Amount = amount, TerminalId = terminalId, SerialNo = serialNo,
                TransactionDate = now.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture), TransactionTime = now.ToString("HH:mm:ss", CultureInfo.InvariantCulture) };
            if (!long.TryParse(amount, out value) || value <= 0)
                result.RespCode = "13";
            else
            {
                int tr = Interlocked.Increment(ref trace) % 1000000;
                result.RespCode = "00";
                result.TraceNo = tr.ToString("D6");
                result.RRN = now.ToString("yyMMdd", CultureInfo.InvariantCulture) + result.TraceNo;
                result.Pan = "999999******0001";
            }
            return new JavaScriptSerializer().Serialize(new SaleResponse { ActionResult = "0",
                Description = result.RespCode == "00" ? "Approved" : "Invalid amount", Result = result });
        }
    }
}
