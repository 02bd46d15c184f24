using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace PrintEtiket.GartaRio
{
    partial class FrmNewKalaImageGartaRio
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmNewKalaImageGartaRio));
            btnSelect1 = new SimpleButton();
            label1 = new Label();
            pictureBox1 = new PictureBox();
            btnDel1 = new SimpleButton();
            btnDel2 = new SimpleButton();
            label2 = new Label();
            btnSelect2 = new SimpleButton();
            btnCancle = new SimpleButton();
            btnSave = new SimpleButton();
            btnSelectImage = new SimpleButton();
            groupBox1 = new GroupBox();
            groupBox2 = new GroupBox();
            openFileDialog1 = new OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // btnSelect1
            // 
            btnSelect1.ImageOptions.Image = (Image)resources.GetObject("btnSelect1.ImageOptions.Image");
            btnSelect1.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            btnSelect1.Location = new Point(453, 14);
            btnSelect1.Name = "btnSelect1";
            btnSelect1.Size = new Size(94, 26);
            btnSelect1.TabIndex = 0;
            btnSelect1.Text = "انتخاب نقشه";
            btnSelect1.Click += btnSelect1_Click;
            // 
            // label1
            // 
            label1.Location = new Point(304, 14);
            label1.Name = "label1";
            label1.Size = new Size(145, 26);
            label1.TabIndex = 1;
            label1.Text = "نقشه";
            label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pictureBox1
            // 
            pictureBox1.BorderStyle = BorderStyle.Fixed3D;
            pictureBox1.Location = new Point(12, 12);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(286, 381);
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox1.TabIndex = 2;
            pictureBox1.TabStop = false;
            pictureBox1.Click += pictureBox1_Click;
            // 
            // btnDel1
            // 
            btnDel1.ImageOptions.Image = (Image)resources.GetObject("btnDel1.ImageOptions.Image");
            btnDel1.Location = new Point(551, 14);
            btnDel1.Name = "btnDel1";
            btnDel1.Size = new Size(26, 26);
            btnDel1.TabIndex = 3;
            btnDel1.Click += btnDel1_Click;
            // 
            // btnDel2
            // 
            btnDel2.ImageOptions.Image = (Image)resources.GetObject("btnDel2.ImageOptions.Image");
            btnDel2.Location = new Point(551, 68);
            btnDel2.Name = "btnDel2";
            btnDel2.Size = new Size(26, 26);
            btnDel2.TabIndex = 6;
            btnDel2.Click += btnDel2_Click;
            // 
            // label2
            // 
            label2.Location = new Point(304, 68);
            label2.Name = "label2";
            label2.Size = new Size(145, 26);
            label2.TabIndex = 5;
            label2.Text = "رنگ";
            label2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnSelect2
            // 
            btnSelect2.ImageOptions.Image = (Image)resources.GetObject("btnSelect2.ImageOptions.Image");
            btnSelect2.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            btnSelect2.Location = new Point(453, 68);
            btnSelect2.Name = "btnSelect2";
            btnSelect2.Size = new Size(94, 26);
            btnSelect2.TabIndex = 4;
            btnSelect2.Text = "انتخاب رنگ";
            btnSelect2.Click += btnSelect2_Click;
            // 
            // btnCancle
            // 
            btnCancle.ImageOptions.Image = (Image)resources.GetObject("btnCancle.ImageOptions.Image");
            btnCancle.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            btnCancle.Location = new Point(323, 359);
            btnCancle.Name = "btnCancle";
            btnCancle.Size = new Size(110, 32);
            btnCancle.TabIndex = 34;
            btnCancle.Text = "انصراف";
            btnCancle.Click += btnCancle_Click;
            // 
            // btnSave
            // 
            btnSave.ImageOptions.Image = (Image)resources.GetObject("btnSave.ImageOptions.Image");
            btnSave.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            btnSave.Location = new Point(466, 359);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(111, 32);
            btnSave.TabIndex = 35;
            btnSave.Text = "ثبت";
            btnSave.Click += btnSave_Click;
            // 
            // btnSelectImage
            // 
            btnSelectImage.ImageOptions.Image = (Image)resources.GetObject("btnSelectImage.ImageOptions.Image");
            btnSelectImage.Location = new Point(270, 14);
            btnSelectImage.Name = "btnSelectImage";
            btnSelectImage.Size = new Size(26, 25);
            btnSelectImage.TabIndex = 36;
            btnSelectImage.Click += btnSelectImage_Click;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(groupBox2);
            groupBox1.Location = new Point(308, 342);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(271, 10);
            groupBox1.TabIndex = 37;
            groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            groupBox2.Location = new Point(0, 47);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(374, 10);
            groupBox2.TabIndex = 16;
            groupBox2.TabStop = false;
            // 
            // openFileDialog1
            // 
            openFileDialog1.FileName = "openFileDialog1";
            openFileDialog1.Filter = "Image\u00A0Files(*.jpg;\u00A0*.jpeg;\u00A0*.gif;\u00A0*.bmp)|*.jpg;*.jpeg;*.gif;*.bmp|All files|*.*";
            // 
            // FrmNewKalaImageGartaRio
            // 
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(588, 405);
            Controls.Add(groupBox1);
            Controls.Add(btnSelectImage);
            Controls.Add(btnSave);
            Controls.Add(btnCancle);
            Controls.Add(btnDel2);
            Controls.Add(label2);
            Controls.Add(btnSelect2);
            Controls.Add(btnDel1);
            Controls.Add(pictureBox1);
            Controls.Add(label1);
            Controls.Add(btnSelect1);
            Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 178);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "FrmNewKalaImageGartaRio";
            RightToLeft = RightToLeft.Yes;
            Text = "ثبت تصویر محصول";
            Load += FrmNewKalaImage_Load;
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            groupBox1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private SimpleButton btnSelect1;
        private Label label1;
        private PictureBox pictureBox1;
        private SimpleButton btnDel1;
        private SimpleButton btnDel2;
        private Label label2;
        private SimpleButton btnSelect2;
        private SimpleButton btnCancle;
        private SimpleButton btnSave;
        private SimpleButton btnSelectImage;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private OpenFileDialog openFileDialog1;
    }
}
