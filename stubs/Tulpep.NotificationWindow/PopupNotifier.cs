// Stand-in for Tulpep.NotificationWindow: PopupNotifier shows a small window with a title and
// a text in the screen's lower right corner, closed after Delay milliseconds.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Tulpep.NotificationWindow
{
    public class PopupNotifier : Component
    {
        public string TitleText { get; set; }
        public string ContentText { get; set; }
        public int Delay { get; set; } = 3000;
        public Size Size { get; set; } = new Size(400, 100);

        public void Popup()
        {
            var form = new Form { FormBorderStyle = FormBorderStyle.FixedToolWindow, ShowInTaskbar = false, TopMost = true, Text = TitleText, Size = Size, StartPosition = FormStartPosition.Manual };
            var area = Screen.PrimaryScreen.WorkingArea;
            form.Location = new Point(area.Right - form.Width, area.Bottom - form.Height);
            form.Controls.Add(new Label { Text = ContentText, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
            var timer = new Timer { Interval = Delay };
            timer.Tick += (s, e) => { timer.Dispose(); form.Close(); };
            form.Show();
            timer.Start();
        }
    }
}
