using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PrintEtiket;
using PrintEtiket.Model;
using PrintEtiket.Repository;
using Xunit;

namespace Enterprise.Tests.PrintEtiket
{
    /// <summary>
    /// Starts the SQL Server stand-in with the five accounting databases' scripts and puts the
    /// program's files (Setting.ini, Reports) where the forms read them: Application.StartupPath.
    /// </summary>
    public class EtiketFixture : IDisposable
    {
        readonly Process server;
        readonly string dataDir = Path.Combine(Path.GetTempPath(), "etiket-" + Guid.NewGuid().ToString("N"));
        readonly List<string> created = new List<string>();
        public readonly int Port;
        public readonly string AppDir = Application.StartupPath;

        public EtiketFixture()
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory, root = bin;
            while (!File.Exists(Path.Combine(root, "Enterprise.sln"))) root = Path.GetDirectoryName(root);
            string config = bin.Contains("Debug") ? "Debug" : "Release";
            string dll = Path.Combine(root, "stubs", "SqlServer", "bin", config, "net10.0", "SqlServer.dll");
            string scripts = Path.Combine(root, "stubs", "SqlServer", "scripts");
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            Port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            var args = string.Join(" ", new[] { "Bravirio", "Branelia", "Garnobex", "Soltavan", "Pelnetix", "Pooyesh", "RalleZo", "HoshmandNovin", "Brilavio", "GartaRio", "Lanlafen", "KarbordComputer", "Almass", "Sepidar" }
                .Select(db => $"--script \"{db}={Path.Combine(scripts, "etiket_" + db.ToLowerInvariant() + ".sql")}\""));
            server = Process.Start(new ProcessStartInfo("dotnet", $"\"{dll}\" --port {Port} --data \"{dataDir}\" --password Test-1 {args}")
            { UseShellExecute = false, RedirectStandardOutput = true });
            Assert.StartsWith("listening", server.StandardOutput.ReadLine());

            // The program's files, from its build output beside the tests; removed at the end.
            foreach (var file in new[] { "Setting.ini" }.Concat(Directory.GetFiles(Path.Combine(bin, "Reports")).Select(f => Path.Combine("Reports", Path.GetFileName(f)))))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(AppDir, file)));
                File.Copy(Path.Combine(bin, file), Path.Combine(AppDir, file), true);
            }
            created.AddRange(new[] { "Setting.ini", "Reports", "PrintEtiket.db3", "Temp" }.Select(f => Path.Combine(AppDir, f)));
        }

        /// <summary>
        /// Points Setting.ini at the stand-in's database, encrypted as the forms read it.
        /// </summary>
        public void UseDatabase(string dbName)
        {
            var ini = new IniFile(Application.StartupPath + "\\Setting.ini");
            var encryptor = new MyEncryptor("ENCRYPTION_KEY_PLACEHOLDER");
            ini.IniWriteValue("Connection", "Server", encryptor.Encrypt("127.0.0.1," + Port));
            ini.IniWriteValue("Connection", "DbName", encryptor.Encrypt(dbName));
            ini.IniWriteValue("Connection", "User", encryptor.Encrypt("sa"));
            ini.IniWriteValue("Connection", "Password", encryptor.Encrypt("Test-1"));
        }

        /// <summary>
        /// Leaves one print format in the local SQLite file: the given .frx, printed as page images.
        /// </summary>
        public PrintFormat UseFormat(string reportFileName)
        {
            var repository = Ui.Wait(MyDataRepository.Instance.Value);
            Ui.Wait(repository.ExecuteAsync("Delete From PrintFormat"));
            var format = new PrintFormat { Id = Guid.NewGuid(), RepNumber = 1, Title = reportFileName, ReportFileName = reportFileName, PrintType = PrintType.WindowsImageView };
            Ui.Wait(repository.SavePrintFormatAsync(format));
            return format;
        }

        public void Dispose()
        {
            server.Kill();
            server.WaitForExit();
            Directory.Delete(dataDir, true);
            foreach (var path in created)
            {
                if (File.Exists(path)) File.Delete(path);
                if (Directory.Exists(path)) Directory.Delete(path, true);
            }
        }
    }

    [CollectionDefinition("PrintEtiket")]
    public class EtiketCollection : ICollectionFixture<EtiketFixture>
    {
    }

    /// <summary>
    /// Drives a form as a user does: its private handlers and controls, the message loop pumped
    /// until the async handlers are done, and every dialog they open answered and recorded.
    /// </summary>
    public static class Ui
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        static MemberInfo Member(object owner, string name)
        {
            var type = owner.GetType();
            while (type.GetMember(name, Any).Length == 0) type = type.BaseType;
            return type.GetMember(name, Any)[0];
        }

        public static T Field<T>(object owner, string name) => (T)((FieldInfo)Member(owner, name)).GetValue(owner);

        public static void Click(object owner, string handler)
        {
            var method = (MethodInfo)Member(owner, handler);
            method.Invoke(owner, method.GetParameters().Length == 0 ? null : new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// The result of one of the program's repository tasks.
        /// </summary>
        public static T Wait<T>(System.Threading.Tasks.Task<T> task) => task.Result;

        public static void Key(object owner, string handler, Keys key) =>
            ((MethodInfo)Member(owner, handler)).Invoke(owner, new object[] { null, new KeyEventArgs(key) });

        public static void Pump(Func<bool> until, int timeoutMs = 30000)
        {
            var watch = Stopwatch.StartNew();
            while (!until())
            {
                Assert.True(watch.ElapsedMilliseconds < timeoutMs, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Runs the action; each dialog it opens is described (the preview's page count, the image
        /// view's or search's row count, or the window's text), answered Yes/OK (a search: its first
        /// row) and closed. Waits for done, by
        /// default for the first dialog. With print, the preview prints its pages first (its print
        /// dialog answered with the default printer).
        /// </summary>
        public static List<string> Dialogs(Form main, Action action, Func<bool> done = null, bool print = false)
        {
            var seen = new List<string>();
            var printing = new HashSet<Form>();
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f != main && f.Visible && f.Modal && !printing.Contains(f)).ToList())
                {
                    // The preview's print dialog.
                    if (printing.Count > 0 && form.AcceptButton is Button ok)
                    {
                        ok.PerformClick();
                        continue;
                    }
                    if (form.Name == "PreviewForm")
                    {
                        seen.Add("Preview:" + form.Controls.Find("pages", true)[0].Controls.Count);
                        if (print && printing.Add(form))
                        {
                            form.BeginInvoke(new Action(() => { ((ToolStrip)form.Controls["bar"]).Items["btnPrint"].PerformClick(); form.Close(); }));
                            continue;
                        }
                    }
                    else if (form is FrmPrintImage image)
                        seen.Add("Images:" + image.Pages.Count);
                    else if (form is SearchFormBase search)
                    {
                        seen.Add("Search:" + Field<DevExpress.XtraGrid.Views.Grid.GridView>(search, "gridView1").RowCount);
                        search.ChooseFocusedRow();
                        continue;
                    }
                    else
                        seen.Add(form.GetType().Name + ":" + form.Text);
                    var yes = form.Controls.OfType<Button>().FirstOrDefault(b => b.DialogResult == DialogResult.Yes || b.DialogResult == DialogResult.OK);
                    if (yes != null) yes.PerformClick(); else form.Close();
                }
            };
            timer.Start();
            try
            {
                action();
                Pump(done ?? (() => seen.Count > 0));
                // A dialog can still be on its way from an async handler.
                var until = DateTime.Now.AddMilliseconds(300);
                Pump(() => DateTime.Now > until);
            }
            finally
            {
                timer.Dispose();
            }
            return seen;
        }
    }
}
