/*
 * Shows a stored image in its own dialog. The picture fills the client area and is scaled to fit
 * without distortion. The caption is the given title.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using PrintEtiket.Library;

namespace PrintEtiket
{
    /// <summary>
    /// Shows one stored product image under its title.
    /// </summary>
    public class FrmShowImage : XtraForm
    {
        private readonly PictureBox pictureBox1 = new PictureBox();

        public FrmShowImage(string title, byte[] imageByte)
        {
            pictureBox1.Dock = DockStyle.Fill;
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            // The bytes become the picture through the ByteToImage extension before the box is
            // added to the form.
            pictureBox1.Image = imageByte.ByteToImage();
            Controls.Add(pictureBox1);
            ClientSize = new Size(800, 600);
            Font = new Font("Tahoma", 8.25f);
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterParent;
            Text = title;
        }
    }
}
