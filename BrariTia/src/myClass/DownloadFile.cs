using System;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Windows.Forms;

namespace BrariTia.myClass
{
    /// <summary>
    /// Downloads one of the program's archives (pager voices, notification sounds, the offline
    /// secretary panel) from the release server, shows the progress, unpacks it and then runs
    /// downloadActions.
    /// </summary>
    public class DownloadFile
    {
        public delegate void DownloadActions();

        public ProgressBar progressBar;
        /// <summary>The progress bar goes from this value to 100.</summary>
        public int startProgressFrom;
        public DownloadActions downloadActions;
        public readonly string saveZipFileTo;
        private readonly string _url;
        private readonly string _extractTo;

        public DownloadFile(TypeDonwload type)
        {
            string name = type.ToString().ToLowerInvariant();
            _url = Program.releaseInfo + "download/" + name + ".zip";
            saveZipFileTo = Path.Combine(Program.pathFile, Program.versionDownloadfile.ToString(), name + ".zip");
            _extractTo = type == TypeDonwload.DIST ? Program.savedNuxtServer : Path.Combine(Program.pathFile, Program.versionDownloadfile.ToString());
        }

        /// <summary>
        /// Starts the download; replaceFolder empties the unpack folder first (a new panel
        /// release replaces the old one, voices are added beside the others).
        /// </summary>
        public void startDownload(bool replaceFolder)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(saveZipFileTo));
            var client = new WebClient();
            client.DownloadProgressChanged += (s, e) =>
                Helper.SetProgressView(startProgressFrom + e.ProgressPercentage * (100 - startProgressFrom) / 100, progressBar);
            client.DownloadFileCompleted += (s, e) => Completed(e, replaceFolder, client);
            client.DownloadFileAsync(new Uri(_url), saveZipFileTo + ".part");
        }

        private void Completed(AsyncCompletedEventArgs e, bool replaceFolder, WebClient client)
        {
            client.Dispose();
            try
            {
                if (e.Error != null || e.Cancelled)
                {
                    Helper.saveLog("DownloadFile " + _url, TypeExceptionless.WARNING, e.Error);
                    File.Delete(saveZipFileTo + ".part");
                    return;
                }
                if (File.Exists(saveZipFileTo)) File.Delete(saveZipFileTo);
                File.Move(saveZipFileTo + ".part", saveZipFileTo);
                if (replaceFolder && Directory.Exists(_extractTo)) Directory.Delete(_extractTo, true);
                using (var zip = ZipFile.OpenRead(saveZipFileTo))
                {
                    foreach (var entry in zip.Entries)
                    {
                        string target = Path.GetFullPath(Path.Combine(_extractTo, entry.FullName));
                        if (!target.StartsWith(Path.GetFullPath(_extractTo))) continue;
                        if (entry.FullName.EndsWith("/")) { Directory.CreateDirectory(target); continue; }
                        Directory.CreateDirectory(Path.GetDirectoryName(target));
                        entry.ExtractToFile(target, true);
                    }
                }
                Helper.SetProgressView(100, progressBar);
                downloadActions?.Invoke();
            }
            catch (Exception ex)
            {
                Helper.saveLog("DownloadFile unpack " + saveZipFileTo, TypeExceptionless.EXCEPTION, ex);
            }
        }
    }
}
