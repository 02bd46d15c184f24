namespace PrintEtiket.Bravirio
{
    partial class FrmNewKalaImage
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNewKalaImage));
            this.btnSelect1 = new DevExpress.XtraEditors.SimpleButton();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new DevExpress.XtraEditors.PictureEdit();
            this.btnDel1 = new DevExpress.XtraEditors.SimpleButton();
            this.btnDel2 = new DevExpress.XtraEditors.SimpleButton();
            this.label2 = new System.Windows.Forms.Label();
            this.btnSelect2 = new DevExpress.XtraEditors.SimpleButton();
            this.btnDel3 = new DevExpress.XtraEditors.SimpleButton();
            this.label3 = new System.Windows.Forms.Label();
            this.btnSelect3 = new DevExpress.XtraEditors.SimpleButton();
            this.btnDel4 = new DevExpress.XtraEditors.SimpleButton();
            this.label4 = new System.Windows.Forms.Label();
            this.btnSelect4 = new DevExpress.XtraEditors.SimpleButton();
            this.btnDel5 = new DevExpress.XtraEditors.SimpleButton();
            this.label5 = new System.Windows.Forms.Label();
            this.btnSelect5 = new DevExpress.XtraEditors.SimpleButton();
            this.btnDel6 = new DevExpress.XtraEditors.SimpleButton();
            this.label6 = new System.Windows.Forms.Label();
            this.btnSelect6 = new DevExpress.XtraEditors.SimpleButton();
            this.btnDel7 = new DevExpress.XtraEditors.SimpleButton();
            this.label7 = new System.Windows.Forms.Label();
            this.btnSelect7 = new DevExpress.XtraEditors.SimpleButton();
            this.btnDel8 = new DevExpress.XtraEditors.SimpleButton();
            this.label8 = new System.Windows.Forms.Label();
            this.btnSelect8 = new DevExpress.XtraEditors.SimpleButton();
            this.btnDel9 = new DevExpress.XtraEditors.SimpleButton();
            this.label9 = new System.Windows.Forms.Label();
            this.btnSelect9 = new DevExpress.XtraEditors.SimpleButton();
            this.btnDel10 = new DevExpress.XtraEditors.SimpleButton();
            this.label10 = new System.Windows.Forms.Label();
            this.btnSelect10 = new DevExpress.XtraEditors.SimpleButton();
            this.btnDel11 = new DevExpress.XtraEditors.SimpleButton();
            this.label11 = new System.Windows.Forms.Label();
            this.btnSelect11 = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancle = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnSelectImage = new DevExpress.XtraEditors.SimpleButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1.Properties)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSelect1
            // 
            this.btnSelect1.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSelect1.ImageOptions.Image")));
            this.btnSelect1.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnSelect1.Location = new System.Drawing.Point(466, 14);
            this.btnSelect1.Name = "btnSelect1";
            this.btnSelect1.Size = new System.Drawing.Size(118, 26);
            this.btnSelect1.TabIndex = 0;
            this.btnSelect1.Text = "انتخاب";
            this.btnSelect1.Click += new System.EventHandler(this.btnSelect1_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(304, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(156, 26);
            this.label1.TabIndex = 1;
            this.label1.Text = "ویژگی 1";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(12, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Properties.NullText = "یک عکس انتخاب کنید";
            this.pictureBox1.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureBox1.Properties.ShowMenu = false;
            this.pictureBox1.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureBox1.Size = new System.Drawing.Size(286, 381);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // btnDel1
            // 
            this.btnDel1.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDel1.ImageOptions.Image")));
            this.btnDel1.Location = new System.Drawing.Point(588, 14);
            this.btnDel1.Name = "btnDel1";
            this.btnDel1.Size = new System.Drawing.Size(26, 26);
            this.btnDel1.TabIndex = 3;
            this.btnDel1.Click += new System.EventHandler(this.btnDel1_Click);
            // 
            // btnDel2
            // 
            this.btnDel2.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDel2.ImageOptions.Image")));
            this.btnDel2.Location = new System.Drawing.Point(588, 44);
            this.btnDel2.Name = "btnDel2";
            this.btnDel2.Size = new System.Drawing.Size(26, 26);
            this.btnDel2.TabIndex = 6;
            this.btnDel2.Click += new System.EventHandler(this.btnDel2_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(304, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(156, 26);
            this.label2.TabIndex = 5;
            this.label2.Text = "ویژگی 2";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSelect2
            // 
            this.btnSelect2.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSelect2.ImageOptions.Image")));
            this.btnSelect2.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnSelect2.Location = new System.Drawing.Point(466, 44);
            this.btnSelect2.Name = "btnSelect2";
            this.btnSelect2.Size = new System.Drawing.Size(118, 26);
            this.btnSelect2.TabIndex = 4;
            this.btnSelect2.Text = "انتخاب";
            this.btnSelect2.Click += new System.EventHandler(this.btnSelect2_Click);
            // 
            // btnDel3
            // 
            this.btnDel3.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDel3.ImageOptions.Image")));
            this.btnDel3.Location = new System.Drawing.Point(588, 74);
            this.btnDel3.Name = "btnDel3";
            this.btnDel3.Size = new System.Drawing.Size(26, 26);
            this.btnDel3.TabIndex = 9;
            this.btnDel3.Click += new System.EventHandler(this.btnDel3_Click);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(304, 74);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(156, 26);
            this.label3.TabIndex = 8;
            this.label3.Text = "ویژگی 3";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSelect3
            // 
            this.btnSelect3.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSelect3.ImageOptions.Image")));
            this.btnSelect3.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnSelect3.Location = new System.Drawing.Point(466, 74);
            this.btnSelect3.Name = "btnSelect3";
            this.btnSelect3.Size = new System.Drawing.Size(118, 26);
            this.btnSelect3.TabIndex = 7;
            this.btnSelect3.Text = "انتخاب";
            this.btnSelect3.Click += new System.EventHandler(this.btnSelect3_Click);
            // 
            // btnDel4
            // 
            this.btnDel4.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDel4.ImageOptions.Image")));
            this.btnDel4.Location = new System.Drawing.Point(588, 104);
            this.btnDel4.Name = "btnDel4";
            this.btnDel4.Size = new System.Drawing.Size(26, 26);
            this.btnDel4.TabIndex = 12;
            this.btnDel4.Click += new System.EventHandler(this.btnDel4_Click);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(304, 104);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(156, 26);
            this.label4.TabIndex = 11;
            this.label4.Text = "ویژگی 4";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSelect4
            // 
            this.btnSelect4.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSelect4.ImageOptions.Image")));
            this.btnSelect4.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnSelect4.Location = new System.Drawing.Point(466, 104);
            this.btnSelect4.Name = "btnSelect4";
            this.btnSelect4.Size = new System.Drawing.Size(118, 26);
            this.btnSelect4.TabIndex = 10;
            this.btnSelect4.Text = "انتخاب";
            this.btnSelect4.Click += new System.EventHandler(this.btnSelect4_Click);
            // 
            // btnDel5
            // 
            this.btnDel5.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDel5.ImageOptions.Image")));
            this.btnDel5.Location = new System.Drawing.Point(588, 134);
            this.btnDel5.Name = "btnDel5";
            this.btnDel5.Size = new System.Drawing.Size(26, 26);
            this.btnDel5.TabIndex = 15;
            this.btnDel5.Click += new System.EventHandler(this.btnDel5_Click);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(304, 134);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(156, 26);
            this.label5.TabIndex = 14;
            this.label5.Text = "ویژگی 5";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSelect5
            // 
            this.btnSelect5.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSelect5.ImageOptions.Image")));
            this.btnSelect5.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnSelect5.Location = new System.Drawing.Point(466, 134);
            this.btnSelect5.Name = "btnSelect5";
            this.btnSelect5.Size = new System.Drawing.Size(118, 26);
            this.btnSelect5.TabIndex = 13;
            this.btnSelect5.Text = "انتخاب";
            this.btnSelect5.Click += new System.EventHandler(this.btnSelect5_Click);
            // 
            // btnDel6
            // 
            this.btnDel6.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDel6.ImageOptions.Image")));
            this.btnDel6.Location = new System.Drawing.Point(588, 164);
            this.btnDel6.Name = "btnDel6";
            this.btnDel6.Size = new System.Drawing.Size(26, 26);
            this.btnDel6.TabIndex = 18;
            this.btnDel6.Click += new System.EventHandler(this.btnDel6_Click);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(304, 164);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(156, 26);
            this.label6.TabIndex = 17;
            this.label6.Text = "ویژگی 6";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSelect6
            // 
            this.btnSelect6.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSelect6.ImageOptions.Image")));
            this.btnSelect6.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnSelect6.Location = new System.Drawing.Point(466, 164);
            this.btnSelect6.Name = "btnSelect6";
            this.btnSelect6.Size = new System.Drawing.Size(118, 26);
            this.btnSelect6.TabIndex = 16;
            this.btnSelect6.Text = "انتخاب";
            this.btnSelect6.Click += new System.EventHandler(this.btnSelect6_Click);
            // 
            // btnDel7
            // 
            this.btnDel7.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDel7.ImageOptions.Image")));
            this.btnDel7.Location = new System.Drawing.Point(588, 194);
            this.btnDel7.Name = "btnDel7";
            this.btnDel7.Size = new System.Drawing.Size(26, 26);
            this.btnDel7.TabIndex = 21;
            this.btnDel7.Click += new System.EventHandler(this.btnDel7_Click);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(304, 194);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(156, 26);
            this.label7.TabIndex = 20;
            this.label7.Text = "ویژگی 7";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSelect7
            // 
            this.btnSelect7.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSelect7.ImageOptions.Image")));
            this.btnSelect7.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnSelect7.Location = new System.Drawing.Point(466, 194);
            this.btnSelect7.Name = "btnSelect7";
            this.btnSelect7.Size = new System.Drawing.Size(118, 26);
            this.btnSelect7.TabIndex = 19;
            this.btnSelect7.Text = "انتخاب";
            this.btnSelect7.Click += new System.EventHandler(this.btnSelect7_Click);
            // 
            // btnDel8
            // 
            this.btnDel8.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDel8.ImageOptions.Image")));
            this.btnDel8.Location = new System.Drawing.Point(588, 224);
            this.btnDel8.Name = "btnDel8";
            this.btnDel8.Size = new System.Drawing.Size(26, 26);
            this.btnDel8.TabIndex = 24;
            this.btnDel8.Click += new System.EventHandler(this.btnDel8_Click);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(304, 224);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(156, 26);
            this.label8.TabIndex = 23;
            this.label8.Text = "ویژگی 8";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSelect8
            // 
            this.btnSelect8.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSelect8.ImageOptions.Image")));
            this.btnSelect8.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnSelect8.Location = new System.Drawing.Point(466, 224);
            this.btnSelect8.Name = "btnSelect8";
            this.btnSelect8.Size = new System.Drawing.Size(118, 26);
            this.btnSelect8.TabIndex = 22;
            this.btnSelect8.Text = "انتخاب";
            this.btnSelect8.Click += new System.EventHandler(this.btnSelect8_Click);
            // 
            // btnDel9
            // 
            this.btnDel9.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDel9.ImageOptions.Image")));
            this.btnDel9.Location = new System.Drawing.Point(588, 254);
            this.btnDel9.Name = "btnDel9";
            this.btnDel9.Size = new System.Drawing.Size(26, 26);
            this.btnDel9.TabIndex = 27;
            this.btnDel9.Click += new System.EventHandler(this.btnDel9_Click);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(304, 254);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(156, 26);
            this.label9.TabIndex = 26;
            this.label9.Text = "ویژگی 9";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSelect9
            // 
            this.btnSelect9.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSelect9.ImageOptions.Image")));
            this.btnSelect9.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnSelect9.Location = new System.Drawing.Point(466, 254);
            this.btnSelect9.Name = "btnSelect9";
            this.btnSelect9.Size = new System.Drawing.Size(118, 26);
            this.btnSelect9.TabIndex = 25;
            this.btnSelect9.Text = "انتخاب";
            this.btnSelect9.Click += new System.EventHandler(this.btnSelect9_Click);
            // 
            // btnDel10
            // 
            this.btnDel10.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDel10.ImageOptions.Image")));
            this.btnDel10.Location = new System.Drawing.Point(588, 284);
            this.btnDel10.Name = "btnDel10";
            this.btnDel10.Size = new System.Drawing.Size(26, 26);
            this.btnDel10.TabIndex = 30;
            this.btnDel10.Click += new System.EventHandler(this.btnDel10_Click);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(304, 284);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(156, 26);
            this.label10.TabIndex = 29;
            this.label10.Text = "ویژگی 10";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSelect10
            // 
            this.btnSelect10.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSelect10.ImageOptions.Image")));
            this.btnSelect10.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnSelect10.Location = new System.Drawing.Point(466, 284);
            this.btnSelect10.Name = "btnSelect10";
            this.btnSelect10.Size = new System.Drawing.Size(118, 26);
            this.btnSelect10.TabIndex = 28;
            this.btnSelect10.Text = "انتخاب";
            this.btnSelect10.Click += new System.EventHandler(this.btnSelect10_Click);
            // 
            // btnDel11
            // 
            this.btnDel11.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDel11.ImageOptions.Image")));
            this.btnDel11.Location = new System.Drawing.Point(588, 314);
            this.btnDel11.Name = "btnDel11";
            this.btnDel11.Size = new System.Drawing.Size(26, 26);
            this.btnDel11.TabIndex = 33;
            this.btnDel11.Click += new System.EventHandler(this.btnDel11_Click);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(304, 314);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(156, 26);
            this.label11.TabIndex = 32;
            this.label11.Text = "ویژگی 11";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSelect11
            // 
            this.btnSelect11.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSelect11.ImageOptions.Image")));
            this.btnSelect11.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnSelect11.Location = new System.Drawing.Point(466, 314);
            this.btnSelect11.Name = "btnSelect11";
            this.btnSelect11.Size = new System.Drawing.Size(118, 26);
            this.btnSelect11.TabIndex = 31;
            this.btnSelect11.Text = "انتخاب";
            this.btnSelect11.Click += new System.EventHandler(this.btnSelect11_Click);
            // 
            // btnCancle
            // 
            this.btnCancle.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnCancle.ImageOptions.Image")));
            this.btnCancle.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnCancle.Location = new System.Drawing.Point(323, 359);
            this.btnCancle.Name = "btnCancle";
            this.btnCancle.Size = new System.Drawing.Size(110, 32);
            this.btnCancle.TabIndex = 34;
            this.btnCancle.Text = "انصراف";
            this.btnCancle.Click += new System.EventHandler(this.btnCancle_Click);
            // 
            // btnSave
            // 
            this.btnSave.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.ImageOptions.Image")));
            this.btnSave.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnSave.Location = new System.Drawing.Point(485, 359);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(111, 32);
            this.btnSave.TabIndex = 35;
            this.btnSave.Text = "ثبت";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnSelectImage
            // 
            this.btnSelectImage.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectImage.ImageOptions.Image")));
            this.btnSelectImage.Location = new System.Drawing.Point(270, 14);
            this.btnSelectImage.Name = "btnSelectImage";
            this.btnSelectImage.Size = new System.Drawing.Size(26, 25);
            this.btnSelectImage.TabIndex = 36;
            this.btnSelectImage.Click += new System.EventHandler(this.btnSelectImage_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Location = new System.Drawing.Point(308, 342);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(305, 10);
            this.groupBox1.TabIndex = 37;
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(0, 47);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(374, 10);
            this.groupBox2.TabIndex = 16;
            this.groupBox2.TabStop = false;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Filter = "Image\u00A0Files(*.jpg;\u00A0*.jpeg;\u00A0*.gif;\u00A0*.bmp)|*.jpg;*.jpeg;*.gif;*.bmp|All files|*.*";
            // 
            // FrmNewKalaImage
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(622, 405);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnSelectImage);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancle);
            this.Controls.Add(this.btnDel11);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.btnSelect11);
            this.Controls.Add(this.btnDel10);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.btnSelect10);
            this.Controls.Add(this.btnDel9);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.btnSelect9);
            this.Controls.Add(this.btnDel8);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.btnSelect8);
            this.Controls.Add(this.btnDel7);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.btnSelect7);
            this.Controls.Add(this.btnDel6);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.btnSelect6);
            this.Controls.Add(this.btnDel5);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btnSelect5);
            this.Controls.Add(this.btnDel4);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnSelect4);
            this.Controls.Add(this.btnDel3);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnSelect3);
            this.Controls.Add(this.btnDel2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnSelect2);
            this.Controls.Add(this.btnDel1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnSelect1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmNewKalaImage";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Text = "ثبت تصویر محصول";
            this.Load += new System.EventHandler(this.FrmNewKalaImage_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1.Properties)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.SimpleButton btnSelect1;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.PictureEdit pictureBox1;
        private DevExpress.XtraEditors.SimpleButton btnDel1;
        private DevExpress.XtraEditors.SimpleButton btnDel2;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.SimpleButton btnSelect2;
        private DevExpress.XtraEditors.SimpleButton btnDel3;
        private System.Windows.Forms.Label label3;
        private DevExpress.XtraEditors.SimpleButton btnSelect3;
        private DevExpress.XtraEditors.SimpleButton btnDel4;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraEditors.SimpleButton btnSelect4;
        private DevExpress.XtraEditors.SimpleButton btnDel5;
        private System.Windows.Forms.Label label5;
        private DevExpress.XtraEditors.SimpleButton btnSelect5;
        private DevExpress.XtraEditors.SimpleButton btnDel6;
        private System.Windows.Forms.Label label6;
        private DevExpress.XtraEditors.SimpleButton btnSelect6;
        private DevExpress.XtraEditors.SimpleButton btnDel7;
        private System.Windows.Forms.Label label7;
        private DevExpress.XtraEditors.SimpleButton btnSelect7;
        private DevExpress.XtraEditors.SimpleButton btnDel8;
        private System.Windows.Forms.Label label8;
        private DevExpress.XtraEditors.SimpleButton btnSelect8;
        private DevExpress.XtraEditors.SimpleButton btnDel9;
        private System.Windows.Forms.Label label9;
        private DevExpress.XtraEditors.SimpleButton btnSelect9;
        private DevExpress.XtraEditors.SimpleButton btnDel10;
        private System.Windows.Forms.Label label10;
        private DevExpress.XtraEditors.SimpleButton btnSelect10;
        private DevExpress.XtraEditors.SimpleButton btnDel11;
        private System.Windows.Forms.Label label11;
        private DevExpress.XtraEditors.SimpleButton btnSelect11;
        private DevExpress.XtraEditors.SimpleButton btnCancle;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnSelectImage;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
