using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading;
using System.Threading.Tasks;

namespace BrariTia.myClass
{
    /// <summary>
    /// Ping sweep of this machine's /24 network.
    /// </summary>
    public static class LanScanner
    {
        /// <summary>
        /// Mono's Ping waits for the answer on a thread (and, given text, first looks the name up on
        /// the caller's): each ping gets a thread of its own, so a sweep leaves the thread pool to the
        /// socket link and the local server.
        /// </summary>
        public static async Task<bool> IsHostAliveAsync(string ip, int timeoutMs)
        {
            try
            {
                using (var ping = new Ping())
                    return (await Task.Factory.StartNew(() => ping.Send(System.Net.IPAddress.Parse(ip), timeoutMs), TaskCreationOptions.LongRunning)).Status == IPStatus.Success;
            }
            catch { return false; }
        }

        /// <summary>The addresses of the local /24 that answer a ping, at most `parallel` pings at a time.</summary>
        public static async Task<List<string>> ScanReachableAsync(int timeoutMs, int parallel)
        {
            var own = NetUtils.GetPrimaryLocalIPv4OrNull();
            if (own == null) return new List<string>();
            string prefix = string.Join(".", own.ToString().Split('.').Take(3)) + ".";
            var gate = new SemaphoreSlim(parallel);
            var checks = Enumerable.Range(1, 254).Select(async i =>
            {
                await gate.WaitAsync();
                try { return await IsHostAliveAsync(prefix + i, timeoutMs) ? prefix + i : null; }
                finally { gate.Release(); }
            });
            return (await Task.WhenAll(checks)).Where(ip => ip != null).ToList();
        }
    }

    public static class NetUtils
    {
        /// <summary>The IPv4 address of the first interface that is up and has a gateway, or null.</summary>
        public static System.Net.IPAddress GetPrimaryLocalIPv4OrNull()
        {
            var candidates = NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .OrderByDescending(n => n.GetIPProperties().GatewayAddresses.Count > 0);
            foreach (var nic in candidates)
            {
                var address = nic.GetIPProperties().UnicastAddresses
                    .FirstOrDefault(a => a.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork);
                if (address != null) return address.Address;
            }
            return null;
        }
    }
}
