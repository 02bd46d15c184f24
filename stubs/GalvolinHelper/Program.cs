// Stand-in for GalvolinHelper.exe, the elevated Windows helper BrariTia starts (myClass/GalvolinHelper.cs)
// with its own process id, in the GalvolinHelper folder beside the program. BrariTia writes each request
// to <data_path>\GalvolinHelper\req\<name>: a first line naming the step (NETSH, CMD, HOSTS, TIME, CERT,
// DNS), then PID=, REQID= and the step's own lines (ISETI=, SFI=, SET=, TIMEZONE=, ID= and CHANGE for DNS).
// The helper answers in res\<name> with the request's REQID and PID and OK (and ID=<provider> for DNS),
// or FAIL for a step it does not know. Firewall, URL reservations, port proxy, hosts, services, time
// zone, certificates and DNS are Windows system settings, so nothing is carried out here: each request
// is written to GalvolinHelper.log in that folder. <data_path> is BrariTia.exe.config's, beside this
// folder (empty: the local application data folder's BrariTia). It ends when the process of the id ends.
//   mono GalvolinHelper.exe <pid>
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;

namespace GalvolinHelper
{
    internal static class Program
    {
        private static readonly string[] Steps = { "NETSH", "CMD", "HOSTS", "TIME", "CERT", "DNS" };

        private static int Main(string[] args)
        {
            if (args.Length < 1 || !int.TryParse(args[0], out int parentPid)) return 1;
            string folder = Path.Combine(DataPath(), "GalvolinHelper");
            string reqFolder = Path.Combine(folder, "req"), resFolder = Path.Combine(folder, "res");
            Directory.CreateDirectory(reqFolder);
            Directory.CreateDirectory(resFolder);
            while (IsRunning(parentPid))
            {
                foreach (string reqFile in Directory.GetFiles(reqFolder))
                {
                    // A request written in the last moment may not be whole yet: it is read on a later round.
                    if (DateTime.Now - File.GetLastWriteTime(reqFile) < TimeSpan.FromMilliseconds(100)) continue;
                    string request;
                    try { request = File.ReadAllText(reqFile); File.Delete(reqFile); }
                    catch (IOException) { continue; } // still being written
                    string[] lines = request.Replace("\r", "").Split('\n');
                    string answer = $"REQID={Value(lines, "REQID")}\nPID={Value(lines, "PID")}\n" + (Steps.Contains(lines[0]) ? "OK" : "FAIL");
                    if (lines[0] == "DNS") answer += $"\nID={Value(lines, "ID")}";
                    File.AppendAllText(Path.Combine(folder, "GalvolinHelper.log"),
                        $"{DateTime.Now:yyyy-MM-dd HH:mm:ss} {string.Join(" | ", lines)} -> {answer.Split('\n')[2]}{Environment.NewLine}");
                    // Written aside and moved, so BrariTia never reads a half-written answer.
                    string tmp = Path.Combine(folder, Path.GetFileName(reqFile) + ".tmp");
                    File.WriteAllText(tmp, answer);
                    File.Delete(Path.Combine(resFolder, Path.GetFileName(reqFile)));
                    File.Move(tmp, Path.Combine(resFolder, Path.GetFileName(reqFile)));
                }
                Thread.Sleep(100);
            }
            return 0;
        }

        private static string Value(string[] lines, string key) =>
            lines.FirstOrDefault(l => l.StartsWith(key + "="))?.Substring(key.Length + 1) ?? "";

        private static string DataPath()
        {
            string config = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "BrariTia.exe.config");
            string path = File.Exists(config)
                ? XDocument.Load(config).Descendants("add").FirstOrDefault(a => (string)a.Attribute("key") == "data_path")?.Attribute("value")?.Value
                : null;
            return string.IsNullOrEmpty(path) ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "BrariTia") : path;
        }

        private static bool IsRunning(int pid)
        {
            try { return !Process.GetProcessById(pid).HasExited; }
            catch (ArgumentException) { return false; }
        }
    }
}
