/*
 * Builds a fixed about dialog with the application name, a caption line and the product version,
 * closed by its OK button.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace PrintEtiket
{
    public class FrmAboutBox : XtraForm
    {
        public FrmAboutBox()
        {
            var label = new Label
            {
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter,
                Text = $"{Application.ProductName}\nچاپ بارکد و اتیکت\nنسخه {Application.ProductVersion}"
            };
            var btnOk = new SimpleButton { Text = "تایید", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            // The label is added before the button, so the bottom-docked button is laid out first
            // and the label fills what remains.
            Controls.Add(label);
            Controls.Add(btnOk);
            // Enter clicks the OK button, and its DialogResult closes the dialog when it is shown
            // modally.
            AcceptButton = btnOk;
            ClientSize = new Size(360, 180);
            Font = new Font("Tahoma", 9f);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterParent;
            Text = "درباره";
        }
    }
}
