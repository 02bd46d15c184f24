using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Enterprise.Tests.BrariTia
{
    /// <summary>Starts the backend stand-in (stubs/BrariBackend, node) on a free port of 127.0.0.1.</summary>
    public sealed class BrariBackendFixture : IDisposable
    {
        private readonly Process _node;
        public string Url { get; }

        public BrariBackendFixture()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (dir != null && !File.Exists(Path.Combine(dir, "stubs", "BrariBackend", "server.js")))
                dir = Path.GetDirectoryName(dir);
            dir = dir ?? Environment.GetEnvironmentVariable("REPO_ROOT");
            int port = FreePort();
            _node = Process.Start(new ProcessStartInfo("node", $"server.js {port}")
            {
                WorkingDirectory = Path.Combine(dir, "stubs", "BrariBackend"),
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            _node.StandardOutput.ReadLine(); // "listening on ..." once the port is open
            Url = $"http://127.0.0.1:{port}/";
        }

        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public void Dispose()
        {
            try { _node.Kill(); _node.WaitForExit(5000); } catch { }
        }
    }
}
