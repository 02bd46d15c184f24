namespace PrintEtiket.Lanlafen;

partial class FrmNewKalaImageLanlafen
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNewKalaImageLanlafen));
            pictureBox1 = new System.Windows.Forms.PictureBox();
            label2 = new System.Windows.Forms.Label();
            btnCancle = new DevExpress.XtraEditors.SimpleButton();
            btnSave = new DevExpress.XtraEditors.SimpleButton();
            btnSelectImage = new DevExpress.XtraEditors.SimpleButton();
            groupBox1 = new System.Windows.Forms.GroupBox();
            groupBox2 = new System.Windows.Forms.GroupBox();
            openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            txtDesignName = new System.Windows.Forms.TextBox();
            txtColorName = new System.Windows.Forms.TextBox();
            label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // pictureBox1
            // 
            pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            pictureBox1.Location = new System.Drawing.Point(12, 12);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(286, 381);
            pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pictureBox1.TabIndex = 2;
            pictureBox1.TabStop = false;
            pictureBox1.Click += pictureBox1_Click;
            // 
            // label2
            // 
            label2.Location = new System.Drawing.Point(546, 36);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(64, 26);
            label2.TabIndex = 5;
            label2.Text = "طرح : ";
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnCancle
            // 
            btnCancle.Image = (System.Drawing.Image)resources.GetObject("btnCancle.Image");
            btnCancle.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            btnCancle.Location = new System.Drawing.Point(323, 352);
            btnCancle.Name = "btnCancle";
            btnCancle.Size = new System.Drawing.Size(110, 32);
            btnCancle.TabIndex = 34;
            btnCancle.Text = "انصراف";
            btnCancle.Click += btnCancle_Click;
            // 
            // btnSave
            // 
            btnSave.Image = (System.Drawing.Image)resources.GetObject("btnSave.Image");
            btnSave.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            btnSave.Location = new System.Drawing.Point(485, 352);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(111, 32);
            btnSave.TabIndex = 35;
            btnSave.Text = "ثبت";
            btnSave.Click += btnSave_Click;
            // 
            // btnSelectImage
            // 
            btnSelectImage.Image = (System.Drawing.Image)resources.GetObject("btnSelectImage.Image");
            btnSelectImage.Location = new System.Drawing.Point(270, 14);
            btnSelectImage.Name = "btnSelectImage";
            btnSelectImage.Size = new System.Drawing.Size(26, 25);
            btnSelectImage.TabIndex = 36;
            btnSelectImage.Click += btnSelectImage_Click;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(groupBox2);
            groupBox1.Location = new System.Drawing.Point(308, 335);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(305, 10);
            groupBox1.TabIndex = 37;
            groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            groupBox2.Location = new System.Drawing.Point(0, 47);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(374, 10);
            groupBox2.TabIndex = 16;
            groupBox2.TabStop = false;
            // 
            // openFileDialog1
            // 
            openFileDialog1.FileName = "openFileDialog1";
            openFileDialog1.Filter = "Image Files(*.jpg; *.jpeg; *.gif; *.bmp)|*.jpg; *.jpeg; *.gif; *.bmp|All files|*.*";
            // 
            // txtDesignName
            // 
            txtDesignName.Location = new System.Drawing.Point(323, 41);
            txtDesignName.Name = "txtDesignName";
            txtDesignName.Size = new System.Drawing.Size(217, 21);
            txtDesignName.TabIndex = 38;
            // 
            // txtColorName
            // 
            txtColorName.Location = new System.Drawing.Point(323, 93);
            txtColorName.Name = "txtColorName";
            txtColorName.Size = new System.Drawing.Size(217, 21);
            txtColorName.TabIndex = 40;
            // 
            // label1
            // 
            label1.Location = new System.Drawing.Point(546, 88);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(64, 26);
            label1.TabIndex = 39;
            label1.Text = "رنگ : ";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrmNewKalaImageLanlafen
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(622, 405);
            Controls.Add(txtColorName);
            Controls.Add(label1);
            Controls.Add(txtDesignName);
            Controls.Add(groupBox1);
            Controls.Add(btnSelectImage);
            Controls.Add(btnSave);
            Controls.Add(btnCancle);
            Controls.Add(label2);
            Controls.Add(pictureBox1);
            Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            Name = "FrmNewKalaImageLanlafen";
            RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            Text = "ثبت تصویر محصول";
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            groupBox1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

    #endregion
    private System.Windows.Forms.PictureBox pictureBox1;
    private System.Windows.Forms.Label label2;
    private DevExpress.XtraEditors.SimpleButton btnCancle;
    private DevExpress.XtraEditors.SimpleButton btnSave;
    private DevExpress.XtraEditors.SimpleButton btnSelectImage;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.OpenFileDialog openFileDialog1;
    private System.Windows.Forms.TextBox txtDesignName;
    private System.Windows.Forms.TextBox txtColorName;
    private System.Windows.Forms.Label label1;
}
