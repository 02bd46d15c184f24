/*
 * A dialog that edits one yearly record. On load it copies year, price, company share and
 * description from the row set through drCurr into the editors. On save it writes price, share and
 * description into the cFinancialCompany passed to the constructor and calls its UpdateData.
 * drCurr must be assigned before the form loads, because the Load handler reads it. The year
 * editor is read-only and is never written back.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using alrato.DeskTop.eFactor.BaseForm;
using alrato.DeskTop.Global;
using alrato.Global;

namespace alrato.DeskTop.eFactor
{
    public class FmFinancialAnyYearUpdate : FmDataUpdate
    {
        private System.Data.DataRowView _drCurr;
        private cFinancialCompany obData;
        private DevExpress.XtraEditors.PanelControl pPriceCompany;
        private DevExpress.XtraEditors.TextEdit textBoxPriceCompany;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.PanelControl pPrice;
        private DevExpress.XtraEditors.TextEdit textBoxPrice;
        private DevExpress.XtraEditors.LabelControl labelPrice;
        private DevExpress.XtraEditors.PanelControl pYear;
        private DevExpress.XtraEditors.TextEdit EditYear;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.PanelControl pDesc;
        private DevExpress.XtraEditors.MemoEdit EditsDescription;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DataRowView drCurr
        {
            // Write-only, so the row can only be supplied from outside; the Load handler
            // dereferences it, so null here fails at load.
            set { _drCurr = value; }
        }
        private System.ComponentModel.IContainer components = null;
        public FmFinancialAnyYearUpdate(cFinancialCompany oData)
        {
            InitializeComponent();
            obData = oData;
        }
 

        private void FmFinancialAnyYearUpdate_Load(object sender, EventArgs e)
        {
            // Bit 1 of the user flags gates the company-share panel: for example, 5 & 1 = 1 shows
            // it, and 4 & 1 = 0 hides it.
            pPriceCompany.Visible = (cVariable.iBitUser & 1) == 1;
            EditYear.Text = _drCurr["iYear"].ToString();
            textBoxPrice.Text = _drCurr["Price"].ToString();
            textBoxPriceCompany.Text = _drCurr["PriceCompany"].ToString();
            EditsDescription.Text = _drCurr["sDescription"].ToString();
           
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            decimal value;
            value = 0;
            // If TryParse fails, value is set to 0, so empty or unparsable text saves a price of
            // 0.
            decimal.TryParse(textBoxPrice.Text, out value);
            obData.Price = value;
            // The reset ensures a hidden company-share panel saves 0, not the price just parsed.
            value = 0;
            if (pPriceCompany.Visible)
                decimal.TryParse(textBoxPriceCompany.Text, out value);
            obData.PriceCompany = value;
            obData.sDescription = EditsDescription.Text;
            obData.UpdateData(2, 2, Sn);
            if (obData.ErrorNumber != 0)
            {
                // Only Cancel keeps the dialog open and focuses the control named by the data
                // object; any other answer falls through and closes with OK despite the error.
                if (cDevMessageBox.Show(0, obData.ErrorNumber, obData.ErrorMessage, obData.ErrorMessageBase, string.Empty, false) == DialogResult.Cancel)
                {
                    this.ActiveControl = this.Controls[obData.ActiveControl];
                    return;
                }
            }
            DialogResult = System.Windows.Forms.DialogResult.OK;
            return;
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmFinancialAnyYearUpdate));
            this.pPriceCompany = new DevExpress.XtraEditors.PanelControl();
            this.textBoxPriceCompany = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.pPrice = new DevExpress.XtraEditors.PanelControl();
            this.textBoxPrice = new DevExpress.XtraEditors.TextEdit();
            this.labelPrice = new DevExpress.XtraEditors.LabelControl();
            this.pYear = new DevExpress.XtraEditors.PanelControl();
            this.EditYear = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.pDesc = new DevExpress.XtraEditors.PanelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.EditsDescription = new DevExpress.XtraEditors.MemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pPriceCompany)).BeginInit();
            this.pPriceCompany.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxPriceCompany.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pPrice)).BeginInit();
            this.pPrice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pYear)).BeginInit();
            this.pYear.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EditYear.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pDesc)).BeginInit();
            this.pDesc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EditsDescription.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Location = new System.Drawing.Point(0, 218);
            this.panelControl1.Size = new System.Drawing.Size(539, 40);
            // 
            // btnSave
            // 
            this.btnSave.Appearance.Options.UseFont = true;
            this.btnSave.Appearance.Options.UseTextOptions = true;
            this.btnSave.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnSave.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btnSave.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnSave.ImageOptions.SvgImage")));
            this.btnSave.Size = new System.Drawing.Size(485, 36);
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
            // pPriceCompany
            // 
            this.pPriceCompany.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pPriceCompany.Controls.Add(this.textBoxPriceCompany);
            this.pPriceCompany.Controls.Add(this.labelControl3);
            this.pPriceCompany.Dock = System.Windows.Forms.DockStyle.Top;
            this.pPriceCompany.Location = new System.Drawing.Point(0, 63);
            this.pPriceCompany.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.pPriceCompany.Name = "pPriceCompany";
            this.pPriceCompany.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.pPriceCompany.Size = new System.Drawing.Size(539, 31);
            this.pPriceCompany.TabIndex = 121;
            // 
            // textBoxPriceCompany
            // 
            this.textBoxPriceCompany.Dock = System.Windows.Forms.DockStyle.Right;
            this.textBoxPriceCompany.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxPriceCompany.Location = new System.Drawing.Point(255, 5);
            this.textBoxPriceCompany.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.textBoxPriceCompany.Name = "textBoxPriceCompany";
            this.textBoxPriceCompany.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxPriceCompany.Properties.Appearance.Options.UseFont = true;
            this.textBoxPriceCompany.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textBoxPriceCompany.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textBoxPriceCompany.Properties.MaskSettings.Set("mask", "n0");
            this.textBoxPriceCompany.Properties.MaskSettings.Set("hideInsignificantZeros", true);
            this.textBoxPriceCompany.Properties.MaskSettings.Set("autoHideDecimalSeparator", null);
            this.textBoxPriceCompany.Properties.MaxLength = 12;
            this.textBoxPriceCompany.Properties.Name = "textBoxTaxRate";
            this.textBoxPriceCompany.Properties.UseMaskAsDisplayFormat = true;
            this.textBoxPriceCompany.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBoxPriceCompany.Size = new System.Drawing.Size(183, 22);
            this.textBoxPriceCompany.TabIndex = 109;
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Appearance.Options.UseTextOptions = true;
            this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl3.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelControl3.Location = new System.Drawing.Point(438, 5);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(0);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.labelControl3.Size = new System.Drawing.Size(101, 26);
            this.labelControl3.TabIndex = 107;
            this.labelControl3.Text = "سهم شرکت :";
            // 
            // pPrice
            // 
            this.pPrice.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pPrice.Controls.Add(this.textBoxPrice);
            this.pPrice.Controls.Add(this.labelPrice);
            this.pPrice.Dock = System.Windows.Forms.DockStyle.Top;
            this.pPrice.Location = new System.Drawing.Point(0, 32);
            this.pPrice.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.pPrice.Name = "pPrice";
            this.pPrice.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.pPrice.Size = new System.Drawing.Size(539, 31);
            this.pPrice.TabIndex = 120;
            // 
            // textBoxPrice
            // 
            this.textBoxPrice.Dock = System.Windows.Forms.DockStyle.Right;
            this.textBoxPrice.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBoxPrice.Location = new System.Drawing.Point(255, 5);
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
            this.labelPrice.Location = new System.Drawing.Point(438, 5);
            this.labelPrice.Margin = new System.Windows.Forms.Padding(0);
            this.labelPrice.Name = "labelPrice";
            this.labelPrice.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.labelPrice.Size = new System.Drawing.Size(101, 26);
            this.labelPrice.TabIndex = 107;
            this.labelPrice.Text = "مبلغ پشتیبانی :";
            // 
            // pYear
            // 
            this.pYear.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pYear.Controls.Add(this.EditYear);
            this.pYear.Controls.Add(this.labelControl5);
            this.pYear.Dock = System.Windows.Forms.DockStyle.Top;
            this.pYear.Location = new System.Drawing.Point(0, 0);
            this.pYear.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.pYear.Name = "pYear";
            this.pYear.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.pYear.Size = new System.Drawing.Size(539, 32);
            this.pYear.TabIndex = 122;
            // 
            // EditYear
            // 
            this.EditYear.Dock = System.Windows.Forms.DockStyle.Right;
            this.EditYear.Location = new System.Drawing.Point(320, 5);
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
            this.labelControl5.Location = new System.Drawing.Point(438, 5);
            this.labelControl5.Margin = new System.Windows.Forms.Padding(2);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.labelControl5.Size = new System.Drawing.Size(101, 27);
            this.labelControl5.TabIndex = 107;
            this.labelControl5.Text = "سال :";
            // 
            // pDesc
            // 
            this.pDesc.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pDesc.Controls.Add(this.labelControl4);
            this.pDesc.Controls.Add(this.EditsDescription);
            this.pDesc.Dock = System.Windows.Forms.DockStyle.Top;
            this.pDesc.Location = new System.Drawing.Point(0, 94);
            this.pDesc.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.pDesc.Name = "pDesc";
            this.pDesc.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.pDesc.Size = new System.Drawing.Size(539, 119);
            this.pDesc.TabIndex = 123;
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
            this.labelControl4.Location = new System.Drawing.Point(438, 5);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(0);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.labelControl4.Size = new System.Drawing.Size(101, 114);
            this.labelControl4.TabIndex = 107;
            this.labelControl4.Text = "توضیحات :";
            // 
            // EditsDescription
            // 
            this.EditsDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EditsDescription.EditValue = "";
            this.EditsDescription.Location = new System.Drawing.Point(0, 5);
            this.EditsDescription.Margin = new System.Windows.Forms.Padding(2);
            this.EditsDescription.Name = "EditsDescription";
            this.EditsDescription.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.EditsDescription.Size = new System.Drawing.Size(539, 114);
            this.EditsDescription.TabIndex = 108;
            this.EditsDescription.ToolTip = "آدرس مشتری";
            // 
            // FmFinancialAnyYearUpdate
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(539, 258);
            this.Controls.Add(this.pDesc);
            this.Controls.Add(this.pPriceCompany);
            this.Controls.Add(this.pPrice);
            this.Controls.Add(this.pYear);
            this.Name = "FmFinancialAnyYearUpdate";
            this.Text = "پشتیبانی سالانه";
            this.Load += new System.EventHandler(this.FmFinancialAnyYearUpdate_Load);
            this.Controls.SetChildIndex(this.panelControl1, 0);
            this.Controls.SetChildIndex(this.pYear, 0);
            this.Controls.SetChildIndex(this.pPrice, 0);
            this.Controls.SetChildIndex(this.pPriceCompany, 0);
            this.Controls.SetChildIndex(this.pDesc, 0);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pPriceCompany)).EndInit();
            this.pPriceCompany.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textBoxPriceCompany.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pPrice)).EndInit();
            this.pPrice.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textBoxPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pYear)).EndInit();
            this.pYear.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.EditYear.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pDesc)).EndInit();
            this.pDesc.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.EditsDescription.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
