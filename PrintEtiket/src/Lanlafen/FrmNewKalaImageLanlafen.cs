/*
 * Collects an image together with design and color names and saves them as a new product image
 * record. The image comes from a file chosen with the small button or by clicking the picture box.
 * Saving validates the input, asks for confirmation, rejects a record the repository already
 * finds, and closes the form only after a successful insert. Passing both names to the constructor
 * fixes them for this image.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Library = PrintEtiket.Library;

namespace PrintEtiket.Lanlafen;

public partial class FrmNewKalaImageLanlafen : DevExpress.XtraEditors.XtraForm
{
    public FrmNewKalaImageLanlafen(string designName = null, string colorName = null)
    {
        InitializeComponent();
        Init(designName, colorName);
    }

    private void Init(string designName, string colorName)
    {
        txtDesignName.Text = designName;
        txtColorName.Text = colorName;

        // If either name is missing, both boxes stay editable. They are locked only when both
        // names are given.
        if (String.IsNullOrWhiteSpace(designName) || String.IsNullOrWhiteSpace(colorName))
        {
            return;
        }

        txtColorName.Enabled = false;
        txtDesignName.Enabled = false;
    }

    private void btnSelectImage_Click(object sender, EventArgs e)
    {
        if (openFileDialog1.ShowDialog() != DialogResult.OK) return;
        using (Bitmap bmp = new Bitmap(this.openFileDialog1.FileName))
        {
            // Images wider than 1000 pixels go through ResizeImage with 1000 by 1000 before
            // encoding.
            if (bmp.Width > 1000)
            {
                using (MemoryStream m = new MemoryStream())
                {
                    Image image = Library.AppUtility.ResizeImage(bmp, 1000, 1000);
                    image.Save(m, System.Drawing.Imaging.ImageFormat.Jpeg);
                    // The picture is rebuilt from JPEG bytes in memory because bmp is disposed
                    // when its using block ends.
                    this.pictureBox1.Image = Library.AppUtility.ByteToImage(m.ToArray());
                    return;
                }
            }
            using (MemoryStream m = new MemoryStream())
            {
                bmp.Save(m, System.Drawing.Imaging.ImageFormat.Jpeg);
                this.pictureBox1.Image = Library.AppUtility.ByteToImage(m.ToArray());
            }
        }
    }

    private void pictureBox1_Click(object sender, EventArgs e)
    {
        if (openFileDialog1.ShowDialog() != DialogResult.OK) return;
        // This path assigns the file's bitmap as is, without the width check or the JPEG
        // re-encoding.
        this.pictureBox1.Image = new Bitmap(this.openFileDialog1.FileName);
    }

    private void btnCancle_Click(object sender, EventArgs e)
    {
        this.Close();
    }

    private async void btnSave_Click(object sender, EventArgs e)
    {
        if (pictureBox1.Image == null)
        {
            MessageBox.Show("لطفا یک عکس انتخاب کنید!");
            return;
        }

        if (String.IsNullOrWhiteSpace(txtDesignName.Text) || String.IsNullOrWhiteSpace(txtColorName.Text))
        {
            MessageBox.Show("طرح یا رنگ مشخص نشده!");
            return;
        }

        if (MessageBox.Show("برای ثبت مطمئن هستید؟", "پیام", MessageBoxButtons.YesNo) != DialogResult.Yes)
            return;

        // Title joins the trimmed names with a space, so design "A" and color "Red" become "A
        // Red".
        var kalaImage = new Model.Lanlafen.KalaImageLanlafenExcel()
        {
            Id = Guid.NewGuid(),
            Title = txtDesignName.Text.Trim() + " " + txtColorName.Text.Trim(),
            DesignName = txtDesignName.Text.Trim(),
            ColorName = txtColorName.Text.Trim(),
            ImageByte = Library.AppUtility.ImageToByteArray(this.pictureBox1.Image),
        };

        var database = await Repository.MyDataRepository.Instance;

        var image = await database.KalaImageLanlafenIsExistAsync(kalaImage);
        if (image != null)
        {
            MessageBox.Show("این مقادیر تکراری می باشد , قبلا ثبت شده است");
            return;
        }

        var result = await database.SaveKalaImageLanlafenAsync(kalaImage);
        // When the save reports no affected rows, the form stays open with its input.
        if (result > 0)
        {
            Close();
        }
    }
}
