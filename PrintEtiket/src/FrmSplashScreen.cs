using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace PrintEtiket
{
    /// <summary>
    /// The start-up screen the main forms' SplashScreenManager shows while they load.
    /// </summary>
    public class FrmSplashScreen : XtraForm
    {
        public FrmSplashScreen()
        {
            Controls.Add(new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Text = "چاپ بارکد\nدر حال بارگذاری ..." });
            ClientSize = new Size(320, 120);
            Font = new Font("Tahoma", 10f);
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
