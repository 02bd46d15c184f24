/*
 * A fixed-size, right-to-left "about" dialog. It shows a zoomed logo, a title label and a
 * read-only, centred memo whose text is loaded from the form's resources, plus a bottom strip
 * holding a close button and two hyperlink labels. KeyPreview sends keystrokes to the form's
 * KeyDown handler first: Escape closes the dialog, and Enter moves focus to the next control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace alrato.DeskTop.eFactor
{
    public class fmabout : XtraForm
    {
        private PictureBox pictureBox1;
        private PanelControl panelControl1;
        private SimpleButton btnClose;
        private PanelControl panelControl2;
        private MemoEdit textBoxsAddress;
        private LabelControl labelControl10;
        private HyperlinkLabelControl hyperlinkLabelControl1;
        private HyperlinkLabelControl hyperlinkLabelControl2;
        private IContainer components = null;

        public fmabout()
        {
            InitializeComponent();
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void fmabout_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    // Reuses the close button's handler, which reads neither argument, so passing
                    // null event data is harmless.
                    btnClose_Click(this.btnClose, null);
                    break;
                case Keys.Enter:
                    // Moves focus forward among tab-stop controls, including nested ones, and
                    // wraps from the last control back to the first.
                    SelectNextControl(this.ActiveControl, true, true, true, true);
                    break;
            }
        }
        private void hyperlinkLabelControl1_HyperlinkClick(object sender, DevExpress.Utils.HyperlinkClickEventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(fmabout));
            this.pictureBox1 = new PictureBox();
            this.panelControl1 = new PanelControl();
            this.hyperlinkLabelControl2 = new HyperlinkLabelControl();
            this.hyperlinkLabelControl1 = new HyperlinkLabelControl();
            this.btnClose = new SimpleButton();
            this.panelControl2 = new PanelControl();
            this.labelControl10 = new LabelControl();
            this.textBoxsAddress = new MemoEdit();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            ((ISupportInitialize)this.panelControl1).BeginInit();
            this.panelControl1.SuspendLayout();
            ((ISupportInitialize)this.panelControl2).BeginInit();
            this.panelControl2.SuspendLayout();
            ((ISupportInitialize)this.textBoxsAddress.Properties).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = DockStyle.Right;
            this.pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
            this.pictureBox1.Location = new Point(453, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(208, 257);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 8;
            this.pictureBox1.TabStop = false;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.hyperlinkLabelControl2);
            this.panelControl1.Controls.Add(this.hyperlinkLabelControl1);
            this.panelControl1.Controls.Add(this.btnClose);
            this.panelControl1.Dock = DockStyle.Bottom;
            this.panelControl1.Location = new Point(0, 257);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new Size(661, 40);
            this.panelControl1.TabIndex = 109;
            // 
            // hyperlinkLabelControl2
            // 
            this.hyperlinkLabelControl2.Appearance.Options.UseTextOptions = true;
            this.hyperlinkLabelControl2.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.hyperlinkLabelControl2.AutoSizeMode = LabelAutoSizeMode.None;
            this.hyperlinkLabelControl2.Dock = DockStyle.Left;
            this.hyperlinkLabelControl2.Location = new Point(52, 2);
            this.hyperlinkLabelControl2.Name = "hyperlinkLabelControl2";
            this.hyperlinkLabelControl2.Size = new Size(125, 36);
            this.hyperlinkLabelControl2.TabIndex = 90;
            this.hyperlinkLabelControl2.Text = "www.invoice-app.example";
            this.hyperlinkLabelControl2.ToolTip = "سایت رسمی برنامه کنار";
            // 
            // hyperlinkLabelControl1
            // 
            this.hyperlinkLabelControl1.Appearance.Options.UseTextOptions = true;
            this.hyperlinkLabelControl1.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.hyperlinkLabelControl1.AutoSizeMode = LabelAutoSizeMode.None;
            this.hyperlinkLabelControl1.Dock = DockStyle.Right;
            this.hyperlinkLabelControl1.Location = new Point(453, 2);
            this.hyperlinkLabelControl1.Name = "hyperlinkLabelControl1";
            this.hyperlinkLabelControl1.Size = new Size(206, 36);
            this.hyperlinkLabelControl1.TabIndex = 89;
            this.hyperlinkLabelControl1.Text = "www.softgroup.example";
            this.hyperlinkLabelControl1.ToolTip = "سایت گروه نمونه";
            this.hyperlinkLabelControl1.HyperlinkClick += new HyperlinkClickEventHandler(this.hyperlinkLabelControl1_HyperlinkClick);
            // 
            // btnClose
            // 
            this.btnClose.Appearance.Options.UseTextOptions = true;
            this.btnClose.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.btnClose.Dock = DockStyle.Left;
            this.btnClose.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            this.btnClose.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("btnClose.ImageOptions.SvgImage");
            this.btnClose.Location = new Point(2, 2);
            this.btnClose.Name = "btnClose";
            this.btnClose.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.btnClose.Size = new Size(50, 36);
            this.btnClose.TabIndex = 88;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.labelControl10);
            this.panelControl2.Dock = DockStyle.Top;
            this.panelControl2.Location = new Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new Size(453, 60);
            this.panelControl2.TabIndex = 110;
            // 
            // labelControl10
            // 
            this.labelControl10.Appearance.Options.UseFont = true;
            this.labelControl10.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControl10.Dock = DockStyle.Fill;
            this.labelControl10.ImageOptions.Alignment = ContentAlignment.MiddleRight;
            this.labelControl10.ImageOptions.Image = (Image)resources.GetObject("labelControl10.ImageOptions.Image");
            this.labelControl10.Location = new Point(2, 2);
            this.labelControl10.Margin = new Padding(2);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new Size(449, 56);
            this.labelControl10.TabIndex = 108;
            this.labelControl10.Text = "گروه نرم افزاری نمونه";
            // 
            // textBoxsAddress
            // 
            this.textBoxsAddress.Dock = DockStyle.Fill;
            this.textBoxsAddress.EditValue = resources.GetString("textBoxsAddress.EditValue");
            this.textBoxsAddress.Location = new Point(0, 60);
            this.textBoxsAddress.Margin = new Padding(2);
            this.textBoxsAddress.Name = "textBoxsAddress";
            this.textBoxsAddress.Properties.Appearance.Options.UseFont = true;
            this.textBoxsAddress.Properties.Appearance.Options.UseTextOptions = true;
            this.textBoxsAddress.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.textBoxsAddress.Properties.ReadOnly = true;
            this.textBoxsAddress.Properties.ScrollBars = ScrollBars.None;
            this.textBoxsAddress.RightToLeft = RightToLeft.Yes;
            this.textBoxsAddress.Size = new Size(453, 197);
            this.textBoxsAddress.TabIndex = 111;
            // 
            // fmabout
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new SizeF(8F, 18F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(661, 297);
            this.Controls.Add(this.textBoxsAddress);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.panelControl1);
            this.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fmabout";
            this.RightToLeft = RightToLeft.Yes;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "درباره";
            this.KeyDown += new KeyEventHandler(this.fmabout_KeyDown);
            ((ISupportInitialize)this.pictureBox1).EndInit();
            ((ISupportInitialize)this.panelControl1).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((ISupportInitialize)this.panelControl2).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((ISupportInitialize)this.textBoxsAddress.Properties).EndInit();
            this.ResumeLayout(false);
        }
    }
}
