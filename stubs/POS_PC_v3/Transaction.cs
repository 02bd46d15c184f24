// Stand-in for POS_PC_v3, the card reader library the BehPardakhteMellat driver uses: Transaction
// over a Transaction.Connection (TCP/IP endpoint) and Debits_Goods_And_Service, which answers
// in-process as the terminal would with a Result. An amount above zero is approved (ReturnCode
// 100) with a new trace number, a reference number (AccountNo), the terminal number, the card and
// the time; a zero, negative or non-numeric amount is refused (ReturnCode 101); no endpoint set is
// a link failure (ReturnCode 111).
using System;
using System.Globalization;
using System.Threading;

namespace POS_PC_v3
{
    public class Result
    {
        public int ReturnCode { get; set; }
        public string TransactionDate { get; set; }
        public string TransactionTime { get; set; }
        public long TraceNumber { get; set; }
        public long AccountNo { get; set; }
        public long TerminalNo { get; set; }
        public string PAN { get; set; }
    }

    public class Transaction
    {
        public class Connection
        {
            public class TcpIpInfo
            {
                public string IP { get; set; }
                public short PORT { get; set; }
                public int ReadTimeout { get; set; }
            }

            public static string POSPC_CommunicationType { get; set; }
            public static TcpIpInfo POS_IpPort { get; set; }
            public string CommunicationType { get; set; }
            public int POSPC_TCPCOMMU_SocketRecTimeout { get; set; }
            public short POS_PORTtcp { get; set; }
            public string POS_IP { get; set; }
        }

        /// <summary>The stand-in reader's own terminal number and the card it reads.</summary>
        private const long TerminalNumber = 51000001;
        private const string CardMask = "999999******0001";
        private static int trace = new Random().Next(1, 900000);
        private readonly Connection connection;

        public Transaction(Connection connection)
        {
            this.connection = connection;
        }

        public Result Debits_Goods_And_Service(string accountType, string invoiceNumber, string count, string amount, string payId, string description, string installments)
        {
            DateTime now = DateTime.Now;
            Result result = new Result { TerminalNo = TerminalNumber, TransactionDate = now.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture),
                TransactionTime = now.ToString("HH:mm:ss", CultureInfo.InvariantCulture) };
            long value;
            if (string.IsNullOrEmpty(connection.POS_IP) || connection.POS_PORTtcp <= 0)
                result.ReturnCode = 111;
            else if (!long.TryParse(amount, out value) || value <= 0)
                result.ReturnCode = 101;
            else
            {
                int tr = Interlocked.Increment(ref trace) % 1000000;
                result.ReturnCode = 100;
                result.TraceNumber = tr;
                result.AccountNo = long.Parse(now.ToString("yyMMdd", CultureInfo.InvariantCulture) + tr.ToString("D6"));
                result.PAN = CardMask;
            }
            return result;
        }
    }
}
