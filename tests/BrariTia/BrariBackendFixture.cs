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
        private Process _node;
        private readonly string _dir;
        private readonly int _port;
        public string Url { get; }

        public BrariBackendFixture() : this(FreePort()) { }

        /// <summary>The stand-in on the given port (again on the same port: its sign-ins are kept).</summary>
        internal BrariBackendFixture(int port)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (dir != null && !File.Exists(Path.Combine(dir, "stubs", "BrariBackend", "server.js")))
                dir = Path.GetDirectoryName(dir);
            _dir = dir ?? Environment.GetEnvironmentVariable("REPO_ROOT");
            _port = port;
            Start();
            Url = $"http://127.0.0.1:{port}/";
        }

        /// <summary>Starts the stand-in (again, after Stop) on its port.</summary>
        public void Start()
        {
            _node = Process.Start(new ProcessStartInfo("node", $"server.js {_port}")
            {
                WorkingDirectory = Path.Combine(_dir, "stubs", "BrariBackend"),
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            _node.StandardOutput.ReadLine(); // "listening on ..." once the port is open
        }

        public void Stop()
        {
            try { _node.Kill(); _node.WaitForExit(5000); } catch { }
        }

        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public void Dispose() => Stop();
    }
}
