/*
 * Checks the Velopack release feed and, when an update exists, downloads it and schedules it to be
 * applied after this process exits. It then flushes queued log events, stops the local servers and
 * kills the process. An interlocked flag keeps calls from overlapping.
 */
using BrariTia;
using Exceptionless;
using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BrariTia.myClass
{
    public static class UpdateService
    {
        private static string UpdateUrl => Program.releaseInfo + "releases/win/";
        private static int _isChecking = 0;

        public static async Task CheckForUpdates()
        {
            // This sets the flag from 0 to 1 atomically, so a call made while another is running
            // returns at once; finally resets the flag.
            if (Interlocked.CompareExchange(ref _isChecking, 1, 0) != 0)
                return;

            try
            {
                var manager = new Velopack.UpdateManager(UpdateUrl);
                if (!manager.IsInstalled) return;

                Velopack.UpdateInfo updateInfo = await manager.CheckForUpdatesAsync();
                if (updateInfo == null) return;

                await manager.DownloadUpdatesAsync(updateInfo);
                // The updater waits for this process to exit before applying the update, which is
                // why the forced shutdown follows.
                manager.WaitExitThenApplyUpdates(updateInfo.TargetFullRelease);

                try { Exceptionless.ExceptionlessClient.Default.ProcessQueueAsync().Wait(TimeSpan.FromSeconds(2)); } catch { }
                try { ServeStaticFile.webapp?.Dispose(); } catch { }
                try { Program.localServer?.StopServer(); } catch { }
                // If killing the process fails, Environment.Exit ends it instead.
                try { Process.GetCurrentProcess().Kill(); } catch { Environment.Exit(0); }
            }
            catch (Exception) { }
            finally { Interlocked.Exchange(ref _isChecking, 0); }
        }
    }
}
