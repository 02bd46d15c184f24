// Stand-in for Microsoft SQL Server: the database server that alrato eFactor and
// PrintEtiket reach through System.Data.SqlClient. A TDS server on 127.0.0.1 that keeps each
// database in an SQLite file and runs the T-SQL the project sends and its scripts hold.
//   dotnet SqlServer.dll --port 14330 --data <folder> [--user sa] [--password <pw>]
//                        [--db <default database>] [--script [<database>=]<file.sql>]...
using System.Net;
using System.Net.Sockets;

namespace SqlServerStandIn;

sealed partial class Server
{
    public string User = "sa", Password = "", DefaultDb = "master";

    static int Main(string[] args)
    {
        var srv = new Server { DataDir = "data" };
        int port = 14330;
        var scripts = new List<(string db, string file)>();
        for (int i = 0; i + 1 < args.Length; i += 2)
            switch (args[i])
            {
                case "--port": port = int.Parse(args[i + 1]); break;
                case "--data": srv.DataDir = args[i + 1]; break;
                case "--user": srv.User = args[i + 1]; break;
                case "--password": srv.Password = args[i + 1]; break;
                case "--db": srv.DefaultDb = args[i + 1]; break;
                case "--script":
                    {
                        var a = args[i + 1]; int eq = a.IndexOf('=');
                        scripts.Add(eq > 0 ? (a[..eq], a[(eq + 1)..]) : (null, a));
                        break;
                    }
                default: Console.Error.WriteLine($"unknown option {args[i]}"); return 2;
            }
        Directory.CreateDirectory(srv.DataDir);
        var sink = new ConsoleSink();
        foreach (var (db, file) in scripts)
        {
            var s = new Session { Srv = srv };
            s.Use(db ?? srv.DefaultDb);
            srv.LoadScript(s, File.ReadAllText(file), sink);
            s.Conn.Dispose();
        }
        srv.Db(srv.DefaultDb);
        foreach (var d in srv.Databases) srv.Catalogue(d);
        var l = new TcpListener(IPAddress.Loopback, port);
        l.Start();
        Console.WriteLine($"listening on 127.0.0.1:{port}");
        while (true)
        {
            var sock = l.AcceptSocket();
            new Thread(() => new TdsSession(sock, srv).Run()) { IsBackground = true }.Start();
        }
    }
}

sealed class ConsoleSink : ISink
{
    public void Rows(ResultSet rs) { }
    public void Count(long n) { }
    public void Error(int number, string msg, int cls) => Console.Error.WriteLine($"script error {number}: {msg}");
}
