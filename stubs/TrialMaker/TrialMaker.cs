// Stand-in for SoftwareLock.TrialMaker (the trial lock of a program): a real trial counter. The
// first run's date and the number of runs are kept, encrypted with TripleDesKey, in the hidden
// file (and the same in the registration file); each ShowDialog counts one run and shows the days
// and runs left. Nothing here registers a copy: no serial is made or accepted, so the answer is
// never Full.
using System;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace SoftwareLock
{
    public class TrialMaker
    {
        public enum RunTypes
        {
            Trial,
            Full,
            Expired,
            UnKnown,
            Close
        }

        private readonly string _appName;
        private readonly string _regFilePath;
        private readonly string _hideFilePath;
        private readonly string _text;
        private readonly int _trialDays;
        private readonly int _trialRuns;

        public byte[] TripleDesKey { get; set; }

        public int DaysLeft { get; private set; }
        public int RunsLeft { get; private set; }

        public TrialMaker(string appName, string regFilePath, string hideFilePath, string text, int trialDays, int trialRuns, string baseString, string password, string systemName)
        {
            _appName = appName;
            _regFilePath = Place(regFilePath, appName);
            _hideFilePath = Place(hideFilePath, appName);
            _text = text;
            _trialDays = trialDays;
            _trialRuns = trialRuns;
        }

        /// <summary>
        /// A path whose folder is empty (Windows' special folders under Mono) goes to this
        /// machine's application data folder instead.
        /// </summary>
        private static string Place(string path, string appName)
        {
            var fileName = path.Replace('\\', '/');
            var dir = Path.GetDirectoryName(fileName);
            if (!string.IsNullOrEmpty(dir) && dir != "/" && Directory.Exists(dir)) return fileName;
            var folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SoftwareLock", appName);
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, Path.GetFileName(fileName));
        }

        /// <summary>
        /// Counts this run, then shows the days and runs left. Trial when the user goes on; Close
        /// when the trial is over or the dialog is closed.
        /// </summary>
        public RunTypes ShowDialog()
        {
            var today = DateTime.Today;
            var state = Read(_hideFilePath) ?? Read(_regFilePath) ?? Tuple.Create(today, 0);
            var runs = state.Item2 + 1;
            var usedDays = (today - state.Item1).Days;
            Write(state.Item1, runs);
            DaysLeft = usedDays < 0 ? 0 : Math.Max(0, _trialDays - usedDays);
            RunsLeft = Math.Max(0, _trialRuns - runs);
            var expired = usedDays < 0 || DaysLeft == 0 || runs > _trialRuns;
            using (var form = new TrialForm(_appName, _text, DaysLeft, RunsLeft, expired))
            {
                var answer = form.ShowDialog();
                return !expired && answer == DialogResult.OK ? RunTypes.Trial : RunTypes.Close;
            }
        }

        private Tuple<DateTime, int> Read(string path)
        {
            try
            {
                if (!File.Exists(path)) return null;
                var bytes = Convert.FromBase64String(File.ReadAllText(path).Trim());
                var parts = Encoding.UTF8.GetString(Des(false, bytes)).Split('|');
                return Tuple.Create(DateTime.ParseExact(parts[0], "yyyy-MM-dd", CultureInfo.InvariantCulture), int.Parse(parts[1], CultureInfo.InvariantCulture));
            }
            catch (Exception)
            {
                // A file that does not decrypt counts as a used-up trial.
                return Tuple.Create(DateTime.MinValue, int.MaxValue - 1);
            }
        }

        private void Write(DateTime first, int runs)
        {
            var text = Convert.ToBase64String(Des(true, Encoding.UTF8.GetBytes(first.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "|" + runs.ToString(CultureInfo.InvariantCulture))));
            File.WriteAllText(_hideFilePath, text);
            File.WriteAllText(_regFilePath, text);
        }

        private byte[] Des(bool encrypt, byte[] data)
        {
            using (var des = new TripleDESCryptoServiceProvider { Key = TripleDesKey, Mode = CipherMode.ECB, Padding = PaddingMode.PKCS7 })
            using (var t = encrypt ? des.CreateEncryptor() : des.CreateDecryptor())
                return t.TransformFinalBlock(data, 0, data.Length);
        }

        private class TrialForm : Form
        {
            public TrialForm(string appName, string text, int daysLeft, int runsLeft, bool expired)
            {
                Text = appName;
                RightToLeft = RightToLeft.Yes;
                StartPosition = FormStartPosition.CenterScreen;
                FormBorderStyle = FormBorderStyle.FixedDialog;
                MaximizeBox = MinimizeBox = false;
                ClientSize = new System.Drawing.Size(360, 150);
                var label = new Label
                {
                    Dock = DockStyle.Top,
                    Height = 90,
                    TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
                    Text = (expired ? "مهلت استفاده آزمایشی به پایان رسیده است" : $"نسخه آزمایشی: {daysLeft} روز و {runsLeft} بار اجرا باقی مانده است")
                           + (string.IsNullOrEmpty(text) ? "" : "\n" + text)
                };
                var ok = new Button { Text = "ادامه", DialogResult = DialogResult.OK, Enabled = !expired, Left = 200, Top = 105, Width = 100 };
                var close = new Button { Text = "خروج", DialogResult = DialogResult.Cancel, Left = 60, Top = 105, Width = 100 };
                Controls.AddRange(new Control[] { label, ok, close });
                AcceptButton = ok;
                CancelButton = close;
            }
        }
    }
}
