/*
 * A fixed-size, right-to-left dialog shows a title, a status line and a 0–100 progress bar, with
 * no title-bar buttons. Code on any thread drives it through the public methods. Each method hands
 * itself to the UI thread with Invoke when called from elsewhere. The shared canClose flag and the
 * bar's value decide in OnFormClosing whether a close request goes through, so every close path
 * sets canClose before calling Close.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BrariTia.myClass
{
    public class MigrationProgressForm : Form
    {
        private Label lblTitle;
        private Label lblStatus;
        private ProgressBar progressBar;
        private Button btnContinue;
        /// <summary>
        /// Stays false until a close path sets it; while false, closing is refused unless the bar
        /// is full.
        /// </summary>
        private bool canClose = false;

        public MigrationProgressForm()
        {
            InitializeComponents();
        }

        private void InitializeComponents()
        {
            this.Text = "به\u200Cروزرسانی BrariTia";
            this.Size = new Size(450, 220);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ControlBox = false;
            this.RightToLeft = RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.Font = new Font("Tahoma", 10);

            lblTitle = new Label
            {
                Text = "در حال به\u200Cروزرسانی به نسخه جدید...",
                Location = new Point(20, 20),
                Size = new Size(400, 30),
                TextAlign = ContentAlignment.MiddleCenter,
                Font = new Font("Tahoma", 12, FontStyle.Bold)
            };

            lblStatus = new Label
            {
                Text = "لطفاً صبر کنید...",
                Location = new Point(20, 60),
                Size = new Size(400, 25),
                TextAlign = ContentAlignment.MiddleCenter
            };

            progressBar = new ProgressBar
            {
                Location = new Point(20, 100),
                Size = new Size(400, 30),
                Minimum = 0,
                Maximum = 100,
                Value = 0,
                Style = ProgressBarStyle.Continuous
            };

            btnContinue = new Button
            {
                Text = "ادامه",
                Location = new Point(175, 145),
                Size = new Size(100, 35),
                Visible = false
            };
            // The flag is set before Close so that OnFormClosing does not cancel this close.
            btnContinue.Click += (s, e) => { canClose = true; this.Close(); };

            this.Controls.Add(lblTitle);
            this.Controls.Add(lblStatus);
            this.Controls.Add(progressBar);
            this.Controls.Add(btnContinue);
        }

        public void UpdateStatus(string message)
        {
            if (this.InvokeRequired)
            {
                // Invoke blocks the calling thread until the UI thread has run this method again;
                // on that second call InvokeRequired is false.
                this.Invoke(new Action<string>(this.UpdateStatus), message);
                return;
            }
            lblStatus.Text = message;
        }

        public void SetProgress(int value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<int>(this.SetProgress), value);
                return;
            }
            // ProgressBar.Value throws outside Minimum..Maximum, so input is clamped first: 120
            // becomes 100 and -5 becomes 0.
            progressBar.Value = Math.Min(100, Math.Max(0, value));
        }

        public void ShowRetryOrContinue(string message)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(this.ShowRetryOrContinue), message);
                return;
            }

            // نمایش پیام و بستن
            MessageBox.Show(this, message, "اطلاع", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // This runs only after the user dismisses the message box, so the form stays open
            // behind it until then.
            canClose = true;
            this.Close();
        }

        public void SafeClose()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(this.SafeClose));
                return;
            }
            canClose = true;
            this.Close();
        }

        /// <summary>
        /// A close is cancelled only when canClose is false and the bar is below 100. For example,
        /// a close at Value 100 is allowed even if canClose is still false.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (!canClose && progressBar.Value < 100)
            {
                e.Cancel = true;
            }
            base.OnFormClosing(e);
        }
    }
}
