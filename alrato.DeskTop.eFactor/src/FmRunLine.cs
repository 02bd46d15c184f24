/*
 * Shows a menu form whose stacked buttons each open another form as a modal dialog, sized to this
 * form's width and 50 pixels less than its height. On load, some buttons are hidden based on
 * shared company pattern data and the numbering type. Only the import button runs a permission
 * check first. Two pairs of buttons open the same form type with a different TypeCallForm value or
 * constructor argument.
 */
using System;
using System.Windows.Forms;
using alrato.DeskTop.eFactor.BaseForm;
using alrato.Global;

namespace alrato.DeskTop.eFactor
{
    public class FmRunLine : fmBase
    {
        private DevExpress.XtraEditors.PanelControl panelLine6;
        private DevExpress.XtraEditors.SimpleButton btnLine6S2;
        private DevExpress.XtraEditors.SimpleButton btnLine6S1;
        private DevExpress.XtraEditors.SimpleButton btnLine6S3;
        private DevExpress.XtraEditors.SimpleButton btnLine6S4;
        private DevExpress.XtraEditors.SimpleButton btnLine6S6;
        private DevExpress.XtraEditors.SimpleButton btnLineAllS7;
        private DevExpress.XtraEditors.SimpleButton btnLineAllS6;
        private DevExpress.XtraEditors.SimpleButton btnLineAllS5;
        private DevExpress.XtraEditors.SimpleButton btnLineAllS4;
        private DevExpress.XtraEditors.SimpleButton btnLineAllS1;
        private System.ComponentModel.IContainer components = null;

        #region Constructor - Destructor

        public FmRunLine()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Event Handlers

        private void btnLine6S1_Click(object sender, EventArgs e)
        {
            // Returns without opening the import dialog when NotAllowUser reports true for this
            // permission code.
            if (cFunctions.NotAllowUser(100301, 0, true)) return;

            //--بارگذاری فایل اکسل
            fmImportData fmImportData = new fmImportData(1)
            {
                Width = Width,
                Height = Height - 50
            };
            // ShowDialog blocks until the dialog closes; with this form 600 pixels tall, the
            // dialog opens 550 pixels tall.
            fmImportData.ShowDialog();
        }
        private void btnLine6S2_Click(object sender, EventArgs e)
        {
            FmCity fmCity = new()
            {
                TypeCallForm = 1,
                Width = Width,
                Height = Height - 50
            };
            fmCity.ShowDialog();
        }
        private void btnLine6S3_Click(object sender, EventArgs e)
        {
            FmGoods FmGoods = new()
            {
                TypeCallForm = 1,
                Width = Width,
                Height = Height - 50
            };
            FmGoods.ShowDialog();
        }
        private void btnLine6S4_Click(object sender, EventArgs e)
        {
            fmGroupingOp fmGroupingOp = new()
            {
                TypeCallForm = 1,
                Width = Width,
                Height = Height - 50
            };
            fmGroupingOp.ShowDialog();
        }
        private void btnLine6S5_Click(object sender, EventArgs e)
        {
            // Opens the same form as btnLine6S4_Click, but with TypeCallForm 2 instead of 1.
            fmGroupingOp fmGroupingOp = new()
            {
                TypeCallForm = 2,
                Width = Width,
                Height = Height - 50
            };
            fmGroupingOp.ShowDialog();
        }
        private void btnLine6S6_Click(object sender, EventArgs e)
        {
            var fmfactor = new fmFactor(0)
            {
                TypeCallForm = 1,
                Width = Width,
                Height = Height - 50
            };
            fmfactor.ShowDialog();
        }
        private void btnLine6S7_Click(object sender, EventArgs e)
        {
            // Passes constructor argument 1 and TypeCallForm 2, where btnLine6S6_Click passes 0
            // and 1.
            new fmFactor(1)
            {
                TypeCallForm = 2,
                Width = Width,
                Height = Height - 50,
            }.ShowDialog();
        }
        private void FmRunLine_Load(object sender, EventArgs e)
        {
            // The city and goods coding buttons are shown only when at least one company pattern
            // row has iPattern equal to 8. Because every button is docked to the top, a hidden one
            // leaves no gap and the buttons below it move up.
            btnLine6S2.Visible =
            btnLine6S3.Visible = cVariable.dsBaseData.dtPatternsCompany.Select("iPattern=8").Length != 0;

            // The numbering button is shown only when the shared numbering type is 1.
            btnLineAllS6.Visible = cVariable.iTypeNumbering == 1;
        }
        #endregion

        #region Designer

        /// <summary>
        /// Buttons are added to the panel in reverse of their on-screen order. Since each docks to
        /// the top, the last one added, btnLineAllS1, sits highest. Each btnLineAllSn button is
        /// wired to the btnLine6Sn_Click handler with the same number.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmRunLine));
            panelLine6 = new DevExpress.XtraEditors.PanelControl();
            btnLineAllS7 = new DevExpress.XtraEditors.SimpleButton();
            btnLineAllS6 = new DevExpress.XtraEditors.SimpleButton();
            btnLineAllS5 = new DevExpress.XtraEditors.SimpleButton();
            btnLineAllS4 = new DevExpress.XtraEditors.SimpleButton();
            btnLine6S3 = new DevExpress.XtraEditors.SimpleButton();
            btnLine6S2 = new DevExpress.XtraEditors.SimpleButton();
            btnLineAllS1 = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)panelLine6).BeginInit();
            panelLine6.SuspendLayout();
            SuspendLayout();
            //
            // panelLine6
            //
            panelLine6.Controls.Add(btnLineAllS7);
            panelLine6.Controls.Add(btnLineAllS6);
            panelLine6.Controls.Add(btnLineAllS5);
            panelLine6.Controls.Add(btnLineAllS4);
            panelLine6.Controls.Add(btnLine6S3);
            panelLine6.Controls.Add(btnLine6S2);
            panelLine6.Controls.Add(btnLineAllS1);
            panelLine6.Dock = DockStyle.Fill;
            panelLine6.Location = new System.Drawing.Point(0, 0);
            panelLine6.Name = "panelLine6";
            panelLine6.Padding = new Padding(5);
            panelLine6.Size = new System.Drawing.Size(818, 493);
            panelLine6.TabIndex = 15;
            //
            // btnLineAllS7
            //
            btnLineAllS7.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnLineAllS7.Appearance.Options.UseFont = true;
            btnLineAllS7.Appearance.Options.UseTextOptions = true;
            btnLineAllS7.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            btnLineAllS7.Dock = DockStyle.Top;
            btnLineAllS7.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            btnLineAllS7.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("btnLineAllS7.ImageOptions.SvgImage");
            btnLineAllS7.Location = new System.Drawing.Point(7, 349);
            btnLineAllS7.Margin = new Padding(4, 3, 4, 3);
            btnLineAllS7.Name = "btnLineAllS7";
            btnLineAllS7.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            btnLineAllS7.Size = new System.Drawing.Size(804, 57);
            btnLineAllS7.TabIndex = 137;
            btnLineAllS7.Text = "ارسال  به سامانه              ";
            btnLineAllS7.Click += new EventHandler(btnLine6S7_Click);
            //
            // btnLineAllS6
            //
            btnLineAllS6.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnLineAllS6.Appearance.Options.UseFont = true;
            btnLineAllS6.Appearance.Options.UseTextOptions = true;
            btnLineAllS6.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            btnLineAllS6.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            btnLineAllS6.Dock = DockStyle.Top;
            btnLineAllS6.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            btnLineAllS6.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("btnLineAllS6.ImageOptions.SvgImage");
            btnLineAllS6.Location = new System.Drawing.Point(7, 292);
            btnLineAllS6.Margin = new Padding(4, 3, 4, 3);
            btnLineAllS6.Name = "btnLineAllS6";
            btnLineAllS6.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            btnLineAllS6.Size = new System.Drawing.Size(804, 57);
            btnLineAllS6.TabIndex = 136;
            btnLineAllS6.Text = "شماره گذاری                      ";
            btnLineAllS6.Click += new EventHandler(btnLine6S6_Click);
            //
            // btnLineAllS5
            //
            btnLineAllS5.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnLineAllS5.Appearance.Options.UseFont = true;
            btnLineAllS5.Appearance.Options.UseTextOptions = true;
            btnLineAllS5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            btnLineAllS5.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            btnLineAllS5.Dock = DockStyle.Top;
            btnLineAllS5.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            btnLineAllS5.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("btnLineAllS5.ImageOptions.SvgImage");
            btnLineAllS5.Location = new System.Drawing.Point(7, 235);
            btnLineAllS5.Margin = new Padding(4, 3, 4, 3);
            btnLineAllS5.Name = "btnLineAllS5";
            btnLineAllS5.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            btnLineAllS5.Size = new System.Drawing.Size(804, 57);
            btnLineAllS5.TabIndex = 135;
            btnLineAllS5.Text = "تایید گروهی                        ";
            btnLineAllS5.Click += new EventHandler(btnLine6S5_Click);
            //
            // btnLineAllS4
            //
            btnLineAllS4.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnLineAllS4.Appearance.Options.UseFont = true;
            btnLineAllS4.Appearance.Options.UseTextOptions = true;
            btnLineAllS4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            btnLineAllS4.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            btnLineAllS4.Dock = DockStyle.Top;
            btnLineAllS4.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            btnLineAllS4.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("btnLineAllS4.ImageOptions.SvgImage");
            btnLineAllS4.Location = new System.Drawing.Point(7, 178);
            btnLineAllS4.Margin = new Padding(4, 3, 4, 3);
            btnLineAllS4.Name = "btnLineAllS4";
            btnLineAllS4.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            btnLineAllS4.Size = new System.Drawing.Size(804, 57);
            btnLineAllS4.TabIndex = 134;
            btnLineAllS4.Text = "اصلاح گروهی تاریخ                ";
            btnLineAllS4.Click += new EventHandler(btnLine6S4_Click);
            //
            // btnLine6S3
            //
            btnLine6S3.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnLine6S3.Appearance.Options.UseFont = true;
            btnLine6S3.Appearance.Options.UseTextOptions = true;
            btnLine6S3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            btnLine6S3.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            btnLine6S3.Dock = DockStyle.Top;
            btnLine6S3.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            btnLine6S3.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("btnLine6S3.ImageOptions.SvgImage");
            btnLine6S3.Location = new System.Drawing.Point(7, 121);
            btnLine6S3.Margin = new Padding(4, 3, 4, 3);
            btnLine6S3.Name = "btnLine6S3";
            btnLine6S3.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            btnLine6S3.Size = new System.Drawing.Size(804, 57);
            btnLine6S3.TabIndex = 129;
            btnLine6S3.Text = "تنظیم کدینگ کالاهای حمل شده";
            btnLine6S3.Click += new EventHandler(btnLine6S3_Click);
            //
            // btnLine6S2
            //
            btnLine6S2.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnLine6S2.Appearance.Options.UseFont = true;
            btnLine6S2.Appearance.Options.UseTextOptions = true;
            btnLine6S2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            btnLine6S2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            btnLine6S2.Dock = DockStyle.Top;
            btnLine6S2.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            btnLine6S2.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("btnLine6S2.ImageOptions.SvgImage");
            btnLine6S2.Location = new System.Drawing.Point(7, 64);
            btnLine6S2.Margin = new Padding(4, 3, 4, 3);
            btnLine6S2.Name = "btnLine6S2";
            btnLine6S2.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            btnLine6S2.Size = new System.Drawing.Size(804, 57);
            btnLine6S2.TabIndex = 123;
            btnLine6S2.Text = "تنظیم کدینگ شهرها                  ";
            btnLine6S2.Click += new EventHandler(btnLine6S2_Click);
            //
            // btnLineAllS1
            //
            btnLineAllS1.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnLineAllS1.Appearance.Options.UseFont = true;
            btnLineAllS1.Dock = DockStyle.Top;
            btnLineAllS1.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            btnLineAllS1.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("btnLineAllS1.ImageOptions.SvgImage");
            btnLineAllS1.Location = new System.Drawing.Point(7, 7);
            btnLineAllS1.Margin = new Padding(4, 3, 4, 3);
            btnLineAllS1.Name = "btnLineAllS1";
            btnLineAllS1.Padding = new Padding(0, 2, 0, 5);
            btnLineAllS1.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            btnLineAllS1.Size = new System.Drawing.Size(804, 57);
            btnLineAllS1.TabIndex = 115;
            btnLineAllS1.Text = "بار گذاری فایل اکسل             ";
            btnLineAllS1.Click += new EventHandler(btnLine6S1_Click);
            //
            // FmRunLine
            //
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(818, 493);
            Controls.Add(panelLine6);
            Name = "FmRunLine";
            Text = "خط اجرا";
            Load += new EventHandler(FmRunLine_Load);
            ((System.ComponentModel.ISupportInitialize)panelLine6).EndInit();
            panelLine6.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion
    }
}
