/*
 * Collects a yearly activation serial and checks it. On each click the trimmed text is written to
 * Setting.ini in the application folder, and AppUtility.IsSerialValid is then asked about it. If
 * the check fails, a message is shown and the dialog stays open for another try. If it passes, the
 * dialog closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using PrintEtiket.Library;

namespace PrintEtiket
{
    /// <summary>
    /// Yearly activation: the serial typed is kept in Setting.ini ([Activation] Serial) and
    /// checked by AppUtility.IsSerialValid.
    /// </summary>
    public class FrmYearActivation : XtraForm
    {
        private readonly TextBox txtSerial = new TextBox();
        private readonly SimpleButton btnActivate = new SimpleButton();

        public FrmYearActivation()
        {
            // The caption sits to the right of the text box because the form is laid out for
            // right-to-left text.
            var label = new Label { Text = "سریال فعالسازی : ", AutoSize = true, Location = new Point(250, 22) };
            txtSerial.SetBounds(20, 18, 220, 24);
            btnActivate.Text = "فعالسازی";
            btnActivate.SetBounds(20, 55, 120, 32);
            btnActivate.Click += btnActivate_Click;
            Controls.AddRange(new Control[] { label, txtSerial, btnActivate });
            ClientSize = new Size(360, 100);
            Font = new Font("Tahoma", 8.25f);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "فعالسازی";
        }

        private void btnActivate_Click(object sender, EventArgs e)
        {
            // The serial is written before the check because IsSerialValid takes no argument. The
            // serial is stored even when it turns out to be invalid, and it stays in the file
            // until a new one is entered.
            new IniFile(Application.StartupPath + "\\Setting.ini").IniWriteValue("Activation", "Serial", txtSerial.Text.Trim());
            // Only the Key of the result is read. When it is false, the method returns early and
            // the form stays open.
            if (!AppUtility.IsSerialValid().Key)
            {
                XtraMessageBox.Show("سریال وارد شده معتبر نیست", "فعالسازی");
                return;
            }
            Close();
        }
    }
}
