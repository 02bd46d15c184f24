namespace alrato.DeskTop.eFactor
{
    partial class FmFinancialPayUpdate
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmFinancialPayUpdate));
            this.pYear = new DevExpress.XtraEditors.PanelControl();
            this.cBoxConfirm = new DevExpress.XtraEditors.CheckEdit();
            this.EditYear = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.pDatePay = new DevExpress.XtraEditors.PanelControl();
            this.EditDate = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.pPrice = new DevExpress.XtraEditors.PanelControl();
            this.textBoxPrice = new DevExpress.XtraEditors.TextEdit();
            this.labelPrice = new DevExpress.XtraEditors.LabelControl();
            this.pDesc = new DevExpress.XtraEditors.PanelControl();
            this.EditsDescription = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pYear)).BeginInit();
            this.pYear.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cBoxConfirm.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditYear.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pDatePay)).BeginInit();
            this.pDatePay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EditDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pPrice)).BeginInit();
            this.pPrice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pDesc)).BeginInit();
            this.pDesc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EditsDescription.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Location = new System.Drawing.Point(0, 216);
            // 
            // btnSave
            // 
            this.btnSave.Appearance.Options.UseFont = true;
            this.btnSave.Appearance.Options.UseTextOptions = true;
            this.btnSave.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnSave.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btnSave.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnSave.ImageOptions.SvgImage")));
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Appearance.Options.UseFont = true;
            this.btnClose.Appearance.Options.UseTextOptions = true;
            this.btnClose.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnClose.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btnClose.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnClose.ImageOptions.SvgImage")));
            // 
            // pYear
            // 
            this.pYear.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pYear.Controls.Add(this.cBoxConfirm);
            this.pYear.Controls.Add(this.EditYear);
            this.pYear.Controls.Add(this.labelControl5);
            this.pYear.Dock = System.Windows.Forms.DockStyle.Top;
            this.pYear.Location = new System.Drawing.Point(0, 0);
            this.pYear.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.pYear.Name = "pYear";
            this.pYear.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.pYear.Size = new System.Drawing.Size(720, 32);
            this.pYear.TabIndex = 123;
            // 
            // cBoxConfirm
            // 
            this.cBoxConfirm.Dock = System.Windows.Forms.DockStyle.Left;
            this.cBoxConfirm.Location = new System.Drawing.Point(0, 5);
            this.cBoxConfirm.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cBoxConfirm.Name = "cBoxConfirm";
            this.cBoxConfirm.Properties.AutoHeight = false;
            this.cBoxConfirm.Properties.Caption = "تایید پرداخت";
            this.cBoxConfirm.Size = new System.Drawing.Size(115, 27);
            this.cBoxConfirm.TabIndex = 127;
            // 
            // EditYear
            // 
            this.EditYear.Dock = System.Windows.Forms.DockStyle.Right;
            this.EditYear.Location = new System.Drawing.Point(514, 5);
            this.EditYear.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.EditYear.Name = "EditYear";
            this.EditYear.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EditYear.Properties.Appearance.Options.UseFont = true;
            this.EditYear.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.EditYear.Properties.MaskSettings.Set("mask", "P");
            this.EditYear.Properties.MaxLength = 5;
            this.EditYear.Properties.ReadOnly = true;
            this.EditYear.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.EditYear.Size = new System.Drawing.Size(118, 22);
            this.EditYear.TabIndex = 109;
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl5.Appearance.Options.UseFont = true;
            this.labelControl5.Appearance.Options.UseTextOptions = true;
            this.labelControl5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl5.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelControl5.Location = new System.Drawing.Point(632, 5);
            this.labelControl5.Margin = new System.Windows.Forms.Padding(2);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.labelControl5.Size = new System.Drawing.Size(88, 27);
            this.labelControl5.TabIndex = 107;
            this.labelControl5.Text = "سال :";
            // 
            // pDatePay
            // 
            this.pDatePay.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pDatePay.Controls.Add(this.EditDate);
            this.pDatePay.Controls.Add(this.labelControl6);
            this.pDatePay.Dock = System.Windows.Forms.DockStyle.Top;
            this.pDatePay.Location = new System.Drawing.Point(0, 32);
            this.pDatePay.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.pDatePay.Name = "pDatePay";
            this.pDatePay.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.pDatePay.Size = new System.Drawing.Size(720, 31);
            this.pDatePay.TabIndex = 124;
            // 
            // EditDate
            // 
            this.EditDate.Dock = System.Windows.Forms.DockStyle.Right;
            this.EditDate.EditValue = "____/__/__";
            this.EditDate.Location = new System.Drawing.Point(553, 5);
            this.EditDate.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.EditDate.Name = "EditDate";
            this.EditDate.Properties.Appearance.Options.UseTextOptions = true;
            this.EditDate.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.EditDate.Properties.AutoHeight = false;
            this.EditDate.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.SimpleMaskManager));
            this.EditDate.Properties.MaskSettings.Set("mask", "9999/99/99");
            this.EditDate.Properties.MaskSettings.Set("ignoreMaskBlank", true);
            this.EditDate.Properties.MaskSettings.Set("saveLiterals", true);
            this.EditDate.Properties.MaskSettings.Set("culture", "");
            this.EditDate.Properties.NullText = "    /  /";
            this.EditDate.Properties.UseMaskAsDisplayFormat = true;
            this.EditDate.Size = new System.Drawing.Size(79, 26);
            this.EditDate.TabIndex = 118;
            this.EditDate.ToolTip = "تاریخ فاکتور";
            this.EditDate.Leave += new System.EventHandler(this.EditDate_Leave);
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl6.Appearance.Options.UseFont = true;
            this.labelControl6.Appearance.Options.UseTextOptions = true;
            this.labelControl6.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl6.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl6.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelControl6.Location = new System.Drawing.Point(632, 5);
            this.labelControl6.Margin = new System.Windows.Forms.Padding(0);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.labelControl6.Size = new System.Drawing.Size(88, 26);
            this.labelControl6.TabIndex = 107;
            this.labelControl6.Text = "تاریخ پرداخت :";
            // 
            // pPrice
            // 
            this.pPrice.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pPrice.Controls.Add(this.textBoxPrice);
            this.pPrice.Controls.Add(this.labelPrice);
            this.pPrice.Dock = System.Windows.Forms.DockStyle.Top;
            this.pPrice.Location = new System.Drawing.Point(0, 63);
            this.pPrice.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.pPrice.Name = "pPrice";
            this.pPrice.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.pPrice.Size = new System.Drawing.Size(720, 31);
            this.pPrice.TabIndex = 125;
            // 
            // textBoxPrice
            // 
            this.textBoxPrice.Dock = System.Windows.Forms.DockStyle.Right;
            this.textBoxPrice.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBoxPrice.Location = new System.Drawing.Point(449, 5);
            this.textBoxPrice.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.textBoxPrice.Name = "textBoxPrice";
            this.textBoxPrice.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxPrice.Properties.Appearance.Options.UseFont = true;
            this.textBoxPrice.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textBoxPrice.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textBoxPrice.Properties.MaskSettings.Set("mask", "n0");
            this.textBoxPrice.Properties.MaskSettings.Set("hideInsignificantZeros", true);
            this.textBoxPrice.Properties.MaskSettings.Set("autoHideDecimalSeparator", null);
            this.textBoxPrice.Properties.MaxLength = 12;
            this.textBoxPrice.Properties.Name = "textBoxTaxRate";
            this.textBoxPrice.Properties.UseMaskAsDisplayFormat = true;
            this.textBoxPrice.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBoxPrice.Size = new System.Drawing.Size(183, 22);
            this.textBoxPrice.TabIndex = 108;
            // 
            // labelPrice
            // 
            this.labelPrice.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPrice.Appearance.Options.UseFont = true;
            this.labelPrice.Appearance.Options.UseTextOptions = true;
            this.labelPrice.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelPrice.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelPrice.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelPrice.Location = new System.Drawing.Point(632, 5);
            this.labelPrice.Margin = new System.Windows.Forms.Padding(0);
            this.labelPrice.Name = "labelPrice";
            this.labelPrice.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.labelPrice.Size = new System.Drawing.Size(88, 26);
            this.labelPrice.TabIndex = 107;
            this.labelPrice.Text = "مبلغ دریافتی :";
            // 
            // pDesc
            // 
            this.pDesc.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pDesc.Controls.Add(this.EditsDescription);
            this.pDesc.Controls.Add(this.labelControl4);
            this.pDesc.Dock = System.Windows.Forms.DockStyle.Top;
            this.pDesc.Location = new System.Drawing.Point(0, 94);
            this.pDesc.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.pDesc.Name = "pDesc";
            this.pDesc.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.pDesc.Size = new System.Drawing.Size(720, 119);
            this.pDesc.TabIndex = 126;
            // 
            // EditsDescription
            // 
            this.EditsDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EditsDescription.EditValue = "";
            this.EditsDescription.Location = new System.Drawing.Point(0, 5);
            this.EditsDescription.Margin = new System.Windows.Forms.Padding(2);
            this.EditsDescription.Name = "EditsDescription";
            this.EditsDescription.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.EditsDescription.Size = new System.Drawing.Size(632, 114);
            this.EditsDescription.TabIndex = 108;
            this.EditsDescription.ToolTip = "آدرس مشتری";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Appearance.Options.UseTextOptions = true;
            this.labelControl4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl4.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl4.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelControl4.Location = new System.Drawing.Point(632, 5);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(0);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.labelControl4.Size = new System.Drawing.Size(88, 114);
            this.labelControl4.TabIndex = 107;
            this.labelControl4.Text = "توضیحات :";
            // 
            // FmFinancialPayUpdate
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(720, 256);
            this.Controls.Add(this.pDesc);
            this.Controls.Add(this.pPrice);
            this.Controls.Add(this.pDatePay);
            this.Controls.Add(this.pYear);
            this.Name = "FmFinancialPayUpdate";
            this.Text = "مبلغ دریافتی";
            this.Load += new System.EventHandler(this.FmFinancialPayUpdate_Load);
            this.Controls.SetChildIndex(this.panelControl1, 0);
            this.Controls.SetChildIndex(this.pYear, 0);
            this.Controls.SetChildIndex(this.pDatePay, 0);
            this.Controls.SetChildIndex(this.pPrice, 0);
            this.Controls.SetChildIndex(this.pDesc, 0);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pYear)).EndInit();
            this.pYear.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cBoxConfirm.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditYear.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pDatePay)).EndInit();
            this.pDatePay.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.EditDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pPrice)).EndInit();
            this.pPrice.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textBoxPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pDesc)).EndInit();
            this.pDesc.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.EditsDescription.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PanelControl pYear;
        private DevExpress.XtraEditors.TextEdit EditYear;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.PanelControl pDatePay;
        private DevExpress.XtraEditors.TextEdit EditDate;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.PanelControl pPrice;
        private DevExpress.XtraEditors.TextEdit textBoxPrice;
        private DevExpress.XtraEditors.LabelControl labelPrice;
        private DevExpress.XtraEditors.PanelControl pDesc;
        private DevExpress.XtraEditors.MemoEdit EditsDescription;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.CheckEdit cBoxConfirm;
    }
}
