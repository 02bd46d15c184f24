// Stand-in for a card reader (PC-POS terminal) on the LAN, the device PosInterface.SendInfo talks
// to. It listens on 127.0.0.1:<port> and answers SendInfo's framed requests (wire format in
// PosInterface/src/SendInfo.cs) as a terminal does: a sale of an amount above zero is approved
// with that amount, the terminal's merchant and terminal ids, a new trace number (STAN) and
// reference number (RRN) and its own clock; a zero or negative amount is refused (CODE 13), and an
// unknown request type too (CODE 12).
//   mono PosDevice.exe [port=8888] [terminalId=10000001] [merchantId=200000001]
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace PosDevice
{
    public class Terminal
    {
        private readonly TcpListener listener;
        private readonly long terminalId, merchantId;
        private static int stan = new Random().Next(1, 900000);

        public Terminal(int port, long terminalId, long merchantId)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            this.terminalId = terminalId;
            this.merchantId = merchantId;
        }

        /// <summary>The port listened on (useful when started on port 0).</summary>
        public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

        public void Start()
        {
            listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        TcpClient client = listener.AcceptTcpClient();
                        new Thread(() => Serve(client)) { IsBackground = true }.Start();
                    }
                }
                catch (SocketException) { } // stopped
            }) { IsBackground = true }.Start();
        }

        public void Stop() => listener.Stop();

        private void Serve(TcpClient client)
        {
            using (client)
            {
                NetworkStream stream = client.GetStream();
                try
                {
                    while (true)
                    {
                        byte[] head = Read(stream, 4);
                        if (head == null) return;
                        byte[] data = Read(stream, int.Parse(Encoding.ASCII.GetString(head)));
                        if (data == null) return;
                        string request = Encoding.UTF8.GetString(data);
                        byte[] body = Encoding.UTF8.GetBytes(Answer(request));
                        byte[] frame = Encoding.ASCII.GetBytes(body.Length.ToString("D4"));
                        stream.Write(frame, 0, frame.Length);
                        stream.Write(body, 0, body.Length);
                    }
                }
                catch (Exception ex) when (ex is IOException || ex is FormatException) { }
            }
        }

        public string Answer(string request)
        {
            string type = null, amountText = null;
            foreach (string field in request.Split(';'))
            {
                if (field.StartsWith("TYPE=")) type = field.Substring(5);
                if (field.StartsWith("AMOUNT=")) amountText = field.Substring(7);
            }
            long amount;
            if (type != "SALE")
                return "CODE=12;MSG=Invalid transaction";
            if (!long.TryParse(amountText, out amount) || amount <= 0)
                return "CODE=13;MSG=Invalid amount;TERMINAL=" + terminalId + ";MERCHANT=" + merchantId;
            DateTime now = DateTime.Now;
            int trace = Interlocked.Increment(ref stan) % 1000000;
            return "CODE=0;MSG=Approved;AMOUNT=" + amount + ";RRN=" + now.ToString("yyMMdd", CultureInfo.InvariantCulture) + trace.ToString("D6")
                + ";STAN=" + trace + ";DATE=" + now.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture)
                + ";MERCHANT=" + merchantId + ";TERMINAL=" + terminalId;
        }

        /// <summary>Reads count bytes; null when the link is closed before the first byte.</summary>
        private static byte[] Read(Stream stream, int count)
        {
            byte[] buffer = new byte[count];
            for (int read = 0; read < count;)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n == 0)
                {
                    if (read == 0) return null;
                    throw new IOException("link closed inside a frame");
                }
                read += n;
            }
            return buffer;
        }

        public static void Main(string[] args)
        {
            Terminal terminal = new Terminal(args.Length > 0 ? int.Parse(args[0]) : 8888,
                args.Length > 1 ? long.Parse(args[1]) : 10000001, args.Length > 2 ? long.Parse(args[2]) : 200000001);
            terminal.Start();
            Console.WriteLine("card reader stand-in listening on 127.0.0.1:" + terminal.Port);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
