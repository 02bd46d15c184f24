using BrariTia;
using BrariTia.myClass;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;
using static Enterprise.Tests.BrariTia.BrariStartTests;
using GlobalString = brarifen.GlobalString;

namespace Enterprise.Tests.BrariTia
{
    /// <summary>Main's tools: time zone and font, backup restore, logo, call records (Main offline).</summary>
    public class BrariToolsTests
    {
        [Fact]
        public void TimeZoneAndFontChosenInMainAreUsedAndKeptOverARestart()
        {
            using (var app = new BrariOfflineMain())
            {
                var main = app.Main;
                string font = OnUi(main, () =>
                {
                    var zones = Find<ComboBox>(main, "cbTimeZone");
                    zones.SelectedIndex = zones.Items.Cast<TimeZoneInfo>().ToList().FindIndex(z => z.Id == "Asia/Tokyo");
                    var fonts = Find<ComboBox>(main, "cbSelectFont");
                    fonts.SelectedIndex = fonts.Items.Count - 1;
                    return fonts.Text;
                });
                // Times from the panel (UTC) are shown in the chosen zone.
                Assert.Equal(new DateTime(2026, 1, 1, 9, 0, 0), Helper.UTCToLocal("2026-01-01 00:00:00"));
                Assert.Equal(font, Program.RnadSetting.font);

                Helper.SaveInternalSettingsAsync(Program.RnadSetting).Wait();
                Program.LoadSettings(Program.RnadSetting.base_url);
                Assert.Equal("Asia/Tokyo", Program.appTimeZoneInfo.Id);
                Assert.Equal(font, Program.RnadSetting.font);
            }
        }

        [Fact]
        public void BackupChosenInMainIsRestoredOverTheSettings()
        {
            string day = DateTime.Now.ToString("yyyy-MM-dd");
            using (var app = new BrariOfflineMain(() =>
            {
                // The start keeps a copy of the cache under today's date (here an empty one).
                Assert.True(Directory.Exists(Path.Combine(FilesHelper.BackupPath, day)));
                var saved = Helper.DeserializeFromJson<global::BrariTia.Model.InternalSetting>(Helper.SerializeToJson(Program.RnadSetting));
                saved.shop_name = "Restored shop";
                FilesHelper.WriteEncryptedFileAsync(Path.Combine(FilesHelper.BackupPath, day, Program.settingFileName), Helper.SerializeToJson(saved)).Wait();
            }))
            {
                var main = app.Main;
                var button = OnUi(main, () => Find<RoundedButton>(main, "btn_mi_dataRecoverytoday"));
                Assert.Equal(day, OnUi(main, () => button.Text));
                main.BeginInvoke(new Action(() => typeof(Main).GetMethod("btn_mi_dataRecovery", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(main, new object[] { button, EventArgs.Empty })));
                CloseMessageBox(main); // before restoring
                CloseMessageBox(main); // restored
                Program.LoadSettings(Program.RnadSetting.base_url);
                Assert.Equal("Restored shop", Program.RnadSetting.shop_name);
            }
        }

        [Fact]
        public void LogoChosenFromAFileIsShownAndKeptForTheTickets()
        {
            using (var app = new BrariOfflineMain())
            {
                var main = app.Main;
                string png = Path.Combine(Program.pathFile, "shop-logo.png");
                using (var bitmap = new Bitmap(16, 16))
                {
                    using (var g = Graphics.FromImage(bitmap)) g.Clear(Color.Red);
                    bitmap.Save(png, ImageFormat.Png);
                }
                // Mono's file dialog falls back to the desktop (a message box stops it where there is none).
                Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
                main.BeginInvoke(new Action(() => typeof(Main).GetMethod("pb_logo_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { null, EventArgs.Empty })));
                // The file dialog: the file's name typed in, then Open.
                Form dialog = WaitForDialog("DialogForm");
                OnUi(dialog, () =>
                {
                    dialog.Controls.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = png;
                    dialog.AcceptButton.PerformClick();
                    return 0;
                });
                // A copy in the program's images folder becomes the logo.
                WaitUntil(() => Program.RnadSetting.logoImageFilePath != null);
                Assert.Equal(Path.Combine(Program.pathFile, Program.imagePath), Path.GetDirectoryName(Program.RnadSetting.logoImageFilePath));
                Assert.True(File.Exists(Program.RnadSetting.logoImageFilePath));
                Assert.Equal(Color.Red.ToArgb(), OnUi(main, () => ((Bitmap)Find<PictureBox>(main, "pb_logo").Image).GetPixel(0, 0).ToArgb()));
                WaitUntil(() => File.Exists(Path.Combine(Program.pathFile, Program.imagePath, Program.imagePrinterBase64)));
                Assert.StartsWith("data:image/png;base64,", File.ReadAllText(Path.Combine(Program.pathFile, Program.imagePath, Program.imagePrinterBase64)));
            }
        }

        [Fact]
        public void CallRecordsKeptEarlierAreShownWhenMainOpens()
        {
            var record = new global::BrariTia.Model.CallerIdLogEntry { timestamp = DateTime.Now, device_index = 1, line_index = 1, phone_number = "09130000001",
                event_type = global::BrariTia.Model.CallerIdEventType.HookOn, log_type = global::BrariTia.Model.CallLogType.Successful };
            using (var app = new BrariOfflineMain(() => CallerIdLogManager.Instance.AddLog(record)))
                WaitUntil(() => OnUi(app.Main, () => Find<DataGridView>(app.Main, "dgv_callerId2Info").Rows.Cast<DataGridViewRow>().Any(r => r.Tag == record)));
        }

        [Fact]
        public void RestartForTheConnectionManagementOpensOnTheInternetTab()
        {
            using (var app = new BrariOfflineMain(() => Program.RnadSetting.start_in_page = "MANAGE_INTERNET"))
                Assert.Equal("tabPageInternet", OnUi(app.Main, () => Find<TabControl>(app.Main, "tabControlMain").SelectedTab.Name));
            Assert.Null(Program.RnadSetting.start_in_page);
        }

        /// <summary>Closes the message box Main shows (as its OK button does).</summary>
        private static void CloseMessageBox(Main main)
        {
            Form box = WaitForDialog("MessageBoxForm");
            // Until its loop has ended (ShowDialog then destroys its handle): mono's modal loop shows
            // again a dialog closed before the loop began. Asked on Main's thread, where the handle stays.
            WaitUntil(() => OnUi(main, () => { if (box.Visible) box.Close(); return !box.IsHandleCreated; }));
        }

        /// <summary>
        /// The dialog of that type once shown, a moment later: mono's ShowDialog pumps messages while
        /// it maps the window, and a dialog closed then stays in its loop, hidden.
        /// </summary>
        private static Form WaitForDialog(string typeName)
        {
            Form dialog = null;
            WaitUntil(() => (dialog = Application.OpenForms.Cast<Form>().ToList().FirstOrDefault(f => f.GetType().Name == typeName && f.Visible)) != null);
            System.Threading.Thread.Sleep(500);
            return dialog;
        }
    }

    /// <summary>From the panel (backend stand-in): the update check, the pager's voices.</summary>
    public class BrariUpdateTests : IClassFixture<BrariBackendFixture>
    {
        private readonly BrariBackendFixture _backend;

        public BrariUpdateTests(BrariBackendFixture backend) { _backend = backend; }

        [Fact]
        public void PersianVoiceDownloadedFromThePanelIsChosenAndSpeaksTheNumber()
        {
            using (var app = new BrariOfflineMain(backendUrl: _backend.Url))
            {
                var main = app.Main;
                OnUi(main, () => Call(main, "btn_downloadPersianVoice_Click"));
                WaitUntil(() => Program.RnadSetting.pager_lang_speech == "FARSI");
                Assert.True(File.Exists(Path.Combine(Program.pathFile, "1", "extra", "voice", "persian", "5.wav")));
                var play = OnUi(main, () => Find<Button>(main, "btn_playPagerVoice"));
                // The play button waits while the number is spoken.
                Assert.False(OnUi(main, () =>
                {
                    Find<TextBox>(main, "tb_numberPagerVoice").Text = "5";
                    Call(main, "btn_playPagerVoice_Click");
                    return play.Enabled;
                }));
                WaitUntil(() => OnUi(main, () => play.Enabled));
            }
        }

        private static object Call(Main main, string method) =>
            typeof(Main).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { null, EventArgs.Empty });

        [Fact]
        public void NewerVersionFromThePanelShowsNeedUpdateWithItsReleaseNotes()
        {
            using (var app = new BrariMain(_backend))
            using (var http = new HttpClient())
            {
                http.PostAsync(_backend.Url + "api/test/emit/printer_version", new StringContent("{\"version\":\"2.0.0.71\"}", Encoding.UTF8, "application/json")).Wait();
                WaitUntil(() => app.Shows(GlobalString.need_update, "ColorReconnecting"));
                Assert.Equal("2.0.0.71", Program.RnadSetting.last_version_know_from_server);
                // The notes of the versions after this one (2.0.0.70) only.
                Assert.Contains("Caller-ID lines shown per device.", Program.RnadSetting.last_version_know_from_server_msg);
                Assert.DoesNotContain("Offline secretary panel", Program.RnadSetting.last_version_know_from_server_msg);
                // The Dashboard's update box shows them, made visible on the window's thread (else it never paints).
                WaitUntil(() => OnUi(app.Main, () => Find<GroupBox>(app.Main, "gb_update") is var box && box.Visible && !box.InvokeRequired
                    && Find<TextBox>(app.Main, "tb_update_message").Text.Contains("Caller-ID lines shown per device.")));
            }
        }

        [Fact]
        public void NewerVersionKnownFromAnEarlierRunShowsNeedUpdateAtTheNextStart()
        {
            // The start asks the release page (the panel's) for the newest version again.
            using (var app = new BrariOfflineMain(() => Program.RnadSetting.last_version_know_from_server = "2.0.0.71", _backend.Url))
                WaitUntil(() => Program.RnadSetting.last_version_know_from_server_msg.Contains("Caller-ID lines shown per device."));
            Assert.Equal("2.0.0.71", Program.RnadSetting.last_version_know_from_server);
        }
    }
}
