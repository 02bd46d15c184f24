namespace alrato.DeskTop.eFactor
{
    partial class fmFactorChangeStatus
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fmFactorChangeStatus));
            this.cBoxStatusInSystem = new DevExpress.XtraEditors.RadioGroup();
            this.cBoxControl = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cBoxStatusInSystem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cBoxControl.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Location = new System.Drawing.Point(0, 125);
            this.panelControl1.Size = new System.Drawing.Size(445, 54);
            // 
            // btnSave
            // 
            this.btnSave.Appearance.Options.UseFont = true;
            this.btnSave.Appearance.Options.UseTextOptions = true;
            this.btnSave.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnSave.Enabled = false;
            this.btnSave.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btnSave.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnSave.ImageOptions.SvgImage")));
            this.btnSave.Size = new System.Drawing.Size(391, 50);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Appearance.Options.UseFont = true;
            this.btnClose.Appearance.Options.UseTextOptions = true;
            this.btnClose.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnClose.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btnClose.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnClose.ImageOptions.SvgImage")));
            this.btnClose.Size = new System.Drawing.Size(50, 50);
            // 
            // cBoxStatusInSystem
            // 
            this.cBoxStatusInSystem.Dock = System.Windows.Forms.DockStyle.Top;
            this.cBoxStatusInSystem.Location = new System.Drawing.Point(0, 0);
            this.cBoxStatusInSystem.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cBoxStatusInSystem.Name = "cBoxStatusInSystem";
            this.cBoxStatusInSystem.Properties.Columns = 1;
            this.cBoxStatusInSystem.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "ارسال نشده"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "ارسال موفق")});
            this.cBoxStatusInSystem.Size = new System.Drawing.Size(445, 83);
            this.cBoxStatusInSystem.TabIndex = 105;
            // 
            // cBoxControl
            // 
            this.cBoxControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.cBoxControl.Location = new System.Drawing.Point(0, 83);
            this.cBoxControl.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cBoxControl.Name = "cBoxControl";
            this.cBoxControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.cBoxControl.Properties.Appearance.Options.UseFont = true;
            this.cBoxControl.Properties.AutoHeight = false;
            this.cBoxControl.Properties.Caption = "کارپوشه سازمان امور مالیاتی (https://my.tax.gov.ir)  بررسی شده است";
            this.cBoxControl.Size = new System.Drawing.Size(445, 36);
            this.cBoxControl.TabIndex = 106;
            this.cBoxControl.CheckedChanged += new System.EventHandler(this.cBoxControl_CheckedChanged);
            this.cBoxControl.Click += new System.EventHandler(this.cBoxControl_Click);
            // 
            // fmFactorChangeStatus
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(445, 179);
            this.Controls.Add(this.cBoxControl);
            this.Controls.Add(this.cBoxStatusInSystem);
            this.MaximizeBox = false;
            this.Name = "fmFactorChangeStatus";
            this.Text = "تغییر وضعیت فاکتور";
            this.Load += new System.EventHandler(this.fmFactorChangeStatus_Load);
            this.Controls.SetChildIndex(this.panelControl1, 0);
            this.Controls.SetChildIndex(this.cBoxStatusInSystem, 0);
            this.Controls.SetChildIndex(this.cBoxControl, 0);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cBoxStatusInSystem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cBoxControl.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.RadioGroup cBoxStatusInSystem;
        private DevExpress.XtraEditors.CheckEdit cBoxControl;
    }
}
