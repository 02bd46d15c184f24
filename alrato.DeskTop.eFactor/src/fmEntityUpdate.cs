/*
 * Provides a dialog for editing one goods-or-service record held by a cEntitys object. The
 * constructor binds the unit lookup to the shared unit table and keeps the data object. On load,
 * the form hides the optional tax panels and shrinks to match; when TypeCall is 2 it also fills
 * the editors from the dtTarget row whose Sn matches. Save copies the editors into obData.mData
 * and calls UpdateData, then stores the returned Sn and closes with OK. SetBtn runs after loading
 * and after every code or name edit.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using alrato.Global;
using alrato.DeskTop.Global;
using alrato.DeskTop.eFactor.Models;
using alrato.DeskTop.eFactor.BaseForm;


namespace alrato.DeskTop.eFactor
{
    public class fmEntityUpdate : FmDataUpdate
    {
        #region Objects Dising
        /// <summary>
        /// Caller-supplied data object: dtTarget supplies the row to load, mData receives the
        /// edited values, and its error fields are read after UpdateData.
        /// </summary>
        private cEntitys obData;
        private DevExpress.XtraEditors.RadioGroup rbGood;
        private DevExpress.XtraEditors.CheckEdit cBoxInActive;
        protected DevExpress.XtraEditors.PanelControl panelCmn;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.TextEdit textBoxsNameGlobal;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.TextEdit textBoxsCodeGlobal;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit textBoxTaxRate;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit textBoxsName;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit textBoxsCode;
        private DevExpress.XtraEditors.LookUpEdit DBUnit;
        private DevExpress.XtraEditors.PanelControl panelOtherTax;
        private DevExpress.XtraEditors.TextEdit Editodt;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.TextEdit Editodr;
        private DevExpress.XtraEditors.PanelControl panelOtherLegal;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.TextEdit Editolr;
        private DevExpress.XtraEditors.TextEdit Editolt;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        #endregion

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fmEntityUpdate));
            this.rbGood = new DevExpress.XtraEditors.RadioGroup();
            this.cBoxInActive = new DevExpress.XtraEditors.CheckEdit();
            this.panelCmn = new DevExpress.XtraEditors.PanelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.textBoxsNameGlobal = new DevExpress.XtraEditors.TextEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.textBoxsCodeGlobal = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.textBoxTaxRate = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.textBoxsName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.textBoxsCode = new DevExpress.XtraEditors.TextEdit();
            this.DBUnit = new DevExpress.XtraEditors.LookUpEdit();
            this.panelOtherTax = new DevExpress.XtraEditors.PanelControl();
            this.Editodt = new DevExpress.XtraEditors.TextEdit();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.Editodr = new DevExpress.XtraEditors.TextEdit();
            this.panelOtherLegal = new DevExpress.XtraEditors.PanelControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.Editolr = new DevExpress.XtraEditors.TextEdit();
            this.Editolt = new DevExpress.XtraEditors.TextEdit();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbGood.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cBoxInActive.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelCmn)).BeginInit();
            this.panelCmn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxsNameGlobal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxsCodeGlobal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxTaxRate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxsName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxsCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DBUnit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelOtherTax)).BeginInit();
            this.panelOtherTax.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Editodt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Editodr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelOtherLegal)).BeginInit();
            this.panelOtherLegal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Editolr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Editolt.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Location = new System.Drawing.Point(0, 377);
            this.panelControl1.Size = new System.Drawing.Size(909, 40);
            this.panelControl1.TabIndex = 5;
            // 
            // btnSave
            // 
            this.btnSave.Appearance.Options.UseFont = true;
            this.btnSave.Appearance.Options.UseTextOptions = true;
            this.btnSave.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnSave.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.ImageOptions.Image")));
            this.btnSave.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btnSave.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnSave.ImageOptions.SvgImage")));
            this.btnSave.Size = new System.Drawing.Size(855, 36);
            this.btnSave.TabIndex = 11;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Appearance.Options.UseFont = true;
            this.btnClose.Appearance.Options.UseTextOptions = true;
            this.btnClose.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnClose.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btnClose.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnClose.ImageOptions.SvgImage")));
            this.btnClose.TabIndex = 0;
            // 
            // rbGood
            // 
            this.rbGood.Dock = System.Windows.Forms.DockStyle.Top;
            this.rbGood.EditValue = ((byte)(0));
            this.rbGood.Location = new System.Drawing.Point(0, 0);
            this.rbGood.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.rbGood.Name = "rbGood";
            this.rbGood.Properties.Columns = 2;
            this.rbGood.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((byte)(0)), "کالا"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((byte)(1)), "خدمت", true, ((byte)(1)))});
            this.rbGood.Size = new System.Drawing.Size(909, 36);
            this.rbGood.TabIndex = 0;
            this.rbGood.ToolTip = "نوع کالا";
            // 
            // cBoxInActive
            // 
            this.cBoxInActive.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cBoxInActive.Location = new System.Drawing.Point(0, 345);
            this.cBoxInActive.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cBoxInActive.Name = "cBoxInActive";
            this.cBoxInActive.Properties.AutoHeight = false;
            this.cBoxInActive.Properties.Caption = "غیر فعال";
            this.cBoxInActive.Size = new System.Drawing.Size(909, 32);
            this.cBoxInActive.TabIndex = 4;
            // 
            // panelCmn
            // 
            this.panelCmn.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelCmn.Controls.Add(this.labelControl11);
            this.panelCmn.Controls.Add(this.labelControl10);
            this.panelCmn.Controls.Add(this.textBoxsNameGlobal);
            this.panelCmn.Controls.Add(this.labelControl9);
            this.panelCmn.Controls.Add(this.textBoxsCodeGlobal);
            this.panelCmn.Controls.Add(this.labelControl6);
            this.panelCmn.Controls.Add(this.labelControl5);
            this.panelCmn.Controls.Add(this.textBoxTaxRate);
            this.panelCmn.Controls.Add(this.labelControl4);
            this.panelCmn.Controls.Add(this.labelControl3);
            this.panelCmn.Controls.Add(this.labelControl2);
            this.panelCmn.Controls.Add(this.textBoxsName);
            this.panelCmn.Controls.Add(this.labelControl1);
            this.panelCmn.Controls.Add(this.textBoxsCode);
            this.panelCmn.Controls.Add(this.DBUnit);
            this.panelCmn.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCmn.Location = new System.Drawing.Point(0, 36);
            this.panelCmn.Margin = new System.Windows.Forms.Padding(0);
            this.panelCmn.Name = "panelCmn";
            this.panelCmn.Size = new System.Drawing.Size(909, 179);
            this.panelCmn.TabIndex = 1;
            // 
            // labelControl11
            // 
            this.labelControl11.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.labelControl11.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl11.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.labelControl11.Appearance.Options.UseFont = true;
            this.labelControl11.Appearance.Options.UseForeColor = true;
            this.labelControl11.Location = new System.Drawing.Point(59, 40);
            this.labelControl11.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(7, 20);
            this.labelControl11.TabIndex = 75;
            this.labelControl11.Text = "*";
            // 
            // labelControl10
            // 
            this.labelControl10.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.labelControl10.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl10.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.labelControl10.Appearance.Options.UseFont = true;
            this.labelControl10.Appearance.Options.UseForeColor = true;
            this.labelControl10.Location = new System.Drawing.Point(543, 12);
            this.labelControl10.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(7, 20);
            this.labelControl10.TabIndex = 1;
            this.labelControl10.Text = "*";
            // 
            // textBoxsNameGlobal
            // 
            this.textBoxsNameGlobal.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.textBoxsNameGlobal.Location = new System.Drawing.Point(75, 152);
            this.textBoxsNameGlobal.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.textBoxsNameGlobal.Name = "textBoxsNameGlobal";
            this.textBoxsNameGlobal.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textBoxsNameGlobal.Properties.Appearance.Options.UseFont = true;
            this.textBoxsNameGlobal.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.textBoxsNameGlobal.Size = new System.Drawing.Size(714, 22);
            this.textBoxsNameGlobal.TabIndex = 6;
            this.textBoxsNameGlobal.ToolTipTitle = "عنوان در سامانه مودیان";
            // 
            // labelControl9
            // 
            this.labelControl9.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.labelControl9.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.labelControl9.Appearance.Options.UseFont = true;
            this.labelControl9.Location = new System.Drawing.Point(796, 155);
            this.labelControl9.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(89, 16);
            this.labelControl9.TabIndex = 74;
            this.labelControl9.Text = "عنوان در سامانه";
            // 
            // textBoxsCodeGlobal
            // 
            this.textBoxsCodeGlobal.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.textBoxsCodeGlobal.Location = new System.Drawing.Point(556, 124);
            this.textBoxsCodeGlobal.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.textBoxsCodeGlobal.Name = "textBoxsCodeGlobal";
            this.textBoxsCodeGlobal.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textBoxsCodeGlobal.Properties.Appearance.Options.UseFont = true;
            this.textBoxsCodeGlobal.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.textBoxsCodeGlobal.Size = new System.Drawing.Size(233, 22);
            this.textBoxsCodeGlobal.TabIndex = 5;
            this.textBoxsCodeGlobal.ToolTipTitle = "کد در سامانه مودیان";
            // 
            // labelControl6
            // 
            this.labelControl6.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.labelControl6.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl6.Appearance.Options.UseFont = true;
            this.labelControl6.Location = new System.Drawing.Point(588, 96);
            this.labelControl6.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(28, 16);
            this.labelControl6.TabIndex = 73;
            this.labelControl6.Text = "درصد";
            // 
            // labelControl5
            // 
            this.labelControl5.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.labelControl5.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.labelControl5.Appearance.Options.UseFont = true;
            this.labelControl5.Location = new System.Drawing.Point(793, 96);
            this.labelControl5.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(65, 16);
            this.labelControl5.TabIndex = 72;
            this.labelControl5.Text = "نرخ مالیات :";
            // 
            // textBoxTaxRate
            // 
            this.textBoxTaxRate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.textBoxTaxRate.Location = new System.Drawing.Point(626, 93);
            this.textBoxTaxRate.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.textBoxTaxRate.Name = "textBoxTaxRate";
            this.textBoxTaxRate.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textBoxTaxRate.Properties.Appearance.Options.UseFont = true;
            this.textBoxTaxRate.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textBoxTaxRate.Properties.MaskSettings.Set("mask", "P");
            this.textBoxTaxRate.Properties.MaxLength = 5;
            this.textBoxTaxRate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBoxTaxRate.Size = new System.Drawing.Size(163, 22);
            this.textBoxTaxRate.TabIndex = 4;
            // 
            // labelControl4
            // 
            this.labelControl4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Location = new System.Drawing.Point(796, 67);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(94, 16);
            this.labelControl4.TabIndex = 71;
            this.labelControl4.Text = "واحد کالا خدمت :";
            // 
            // labelControl3
            // 
            this.labelControl3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Location = new System.Drawing.Point(796, 11);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(58, 16);
            this.labelControl3.TabIndex = 70;
            this.labelControl3.Text = "کد داخلی:";
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Location = new System.Drawing.Point(796, 39);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(40, 16);
            this.labelControl2.TabIndex = 69;
            this.labelControl2.Text = "عنوان :";
            // 
            // textBoxsName
            // 
            this.textBoxsName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.textBoxsName.Location = new System.Drawing.Point(79, 36);
            this.textBoxsName.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.textBoxsName.Name = "textBoxsName";
            this.textBoxsName.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textBoxsName.Properties.Appearance.Options.UseFont = true;
            this.textBoxsName.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.textBoxsName.Size = new System.Drawing.Size(710, 22);
            this.textBoxsName.TabIndex = 2;
            this.textBoxsName.EditValueChanged += new System.EventHandler(this.textBoxsName_EditValueChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(796, 127);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(80, 16);
            this.labelControl1.TabIndex = 68;
            this.labelControl1.Text = "کد در سامانه :";
            // 
            // textBoxsCode
            // 
            this.textBoxsCode.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.textBoxsCode.Location = new System.Drawing.Point(556, 8);
            this.textBoxsCode.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.textBoxsCode.Name = "textBoxsCode";
            this.textBoxsCode.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textBoxsCode.Properties.Appearance.Options.UseFont = true;
            this.textBoxsCode.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.textBoxsCode.Size = new System.Drawing.Size(233, 22);
            this.textBoxsCode.TabIndex = 0;
            this.textBoxsCode.EditValueChanged += new System.EventHandler(this.textBoxsCode_EditValueChanged);
            // 
            // DBUnit
            // 
            this.DBUnit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.DBUnit.EditValue = "همه\t";
            this.DBUnit.Location = new System.Drawing.Point(556, 64);
            this.DBUnit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.DBUnit.Name = "DBUnit";
            this.DBUnit.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.DBUnit.Properties.Appearance.Options.UseFont = true;
            this.DBUnit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DBUnit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("sName", "عنوان")});
            this.DBUnit.Properties.NullText = "";
            this.DBUnit.Properties.PopupSizeable = false;
            this.DBUnit.Properties.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DBUnit_Properties_KeyDown);
            this.DBUnit.Size = new System.Drawing.Size(233, 22);
            this.DBUnit.TabIndex = 3;
            // 
            // panelOtherTax
            // 
            this.panelOtherTax.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelOtherTax.Controls.Add(this.Editodt);
            this.panelOtherTax.Controls.Add(this.labelControl14);
            this.panelOtherTax.Controls.Add(this.labelControl12);
            this.panelOtherTax.Controls.Add(this.labelControl13);
            this.panelOtherTax.Controls.Add(this.Editodr);
            this.panelOtherTax.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOtherTax.Location = new System.Drawing.Point(0, 215);
            this.panelOtherTax.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.panelOtherTax.Name = "panelOtherTax";
            this.panelOtherTax.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.panelOtherTax.Size = new System.Drawing.Size(909, 61);
            this.panelOtherTax.TabIndex = 2;
            // 
            // Editodt
            // 
            this.Editodt.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.Editodt.Location = new System.Drawing.Point(26, 4);
            this.Editodt.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.Editodt.Name = "Editodt";
            this.Editodt.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.Editodt.Properties.Appearance.Options.UseFont = true;
            this.Editodt.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Editodt.Size = new System.Drawing.Size(714, 22);
            this.Editodt.TabIndex = 0;
            this.Editodt.ToolTipTitle = "عنوان در سامانه مودیان";
            // 
            // labelControl14
            // 
            this.labelControl14.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.labelControl14.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.labelControl14.Appearance.Options.UseFont = true;
            this.labelControl14.Location = new System.Drawing.Point(743, 7);
            this.labelControl14.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(161, 16);
            this.labelControl14.TabIndex = 77;
            this.labelControl14.Text = "موضوع سایر مالیات وعوارض :";
            // 
            // labelControl12
            // 
            this.labelControl12.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.labelControl12.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.labelControl12.Appearance.Options.UseFont = true;
            this.labelControl12.Location = new System.Drawing.Point(573, 34);
            this.labelControl12.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(28, 16);
            this.labelControl12.TabIndex = 76;
            this.labelControl12.Text = "درصد";
            // 
            // labelControl13
            // 
            this.labelControl13.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.labelControl13.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.labelControl13.Appearance.Options.UseFont = true;
            this.labelControl13.Location = new System.Drawing.Point(747, 34);
            this.labelControl13.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(141, 16);
            this.labelControl13.TabIndex = 75;
            this.labelControl13.Text = "نرخ سایر مالیات وعوارض :";
            // 
            // Editodr
            // 
            this.Editodr.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.Editodr.Location = new System.Drawing.Point(607, 31);
            this.Editodr.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.Editodr.Name = "Editodr";
            this.Editodr.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.Editodr.Properties.Appearance.Options.UseFont = true;
            this.Editodr.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.Editodr.Properties.MaskSettings.Set("mask", "P");
            this.Editodr.Properties.MaxLength = 5;
            this.Editodr.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Editodr.Size = new System.Drawing.Size(133, 22);
            this.Editodr.TabIndex = 1;
            // 
            // panelOtherLegal
            // 
            this.panelOtherLegal.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelOtherLegal.Controls.Add(this.labelControl16);
            this.panelOtherLegal.Controls.Add(this.labelControl17);
            this.panelOtherLegal.Controls.Add(this.Editolr);
            this.panelOtherLegal.Controls.Add(this.Editolt);
            this.panelOtherLegal.Controls.Add(this.labelControl15);
            this.panelOtherLegal.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOtherLegal.Location = new System.Drawing.Point(0, 276);
            this.panelOtherLegal.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.panelOtherLegal.Name = "panelOtherLegal";
            this.panelOtherLegal.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.panelOtherLegal.Size = new System.Drawing.Size(909, 65);
            this.panelOtherLegal.TabIndex = 3;
            // 
            // labelControl16
            // 
            this.labelControl16.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.labelControl16.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.labelControl16.Appearance.Options.UseFont = true;
            this.labelControl16.Location = new System.Drawing.Point(570, 38);
            this.labelControl16.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(28, 16);
            this.labelControl16.TabIndex = 85;
            this.labelControl16.Text = "درصد";
            // 
            // labelControl17
            // 
            this.labelControl17.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.labelControl17.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.labelControl17.Appearance.Options.UseFont = true;
            this.labelControl17.Location = new System.Drawing.Point(743, 38);
            this.labelControl17.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(126, 16);
            this.labelControl17.TabIndex = 84;
            this.labelControl17.Text = "نرخ سایر وجوه قانونی :";
            // 
            // Editolr
            // 
            this.Editolr.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.Editolr.Location = new System.Drawing.Point(603, 35);
            this.Editolr.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.Editolr.Name = "Editolr";
            this.Editolr.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.Editolr.Properties.Appearance.Options.UseFont = true;
            this.Editolr.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.Editolr.Properties.MaskSettings.Set("mask", "P");
            this.Editolr.Properties.MaxLength = 5;
            this.Editolr.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Editolr.Size = new System.Drawing.Size(133, 22);
            this.Editolr.TabIndex = 82;
            // 
            // Editolt
            // 
            this.Editolt.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.Editolt.Location = new System.Drawing.Point(23, 8);
            this.Editolt.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.Editolt.Name = "Editolt";
            this.Editolt.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.Editolt.Properties.Appearance.Options.UseFont = true;
            this.Editolt.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Editolt.Size = new System.Drawing.Size(714, 22);
            this.Editolt.TabIndex = 81;
            this.Editolt.ToolTipTitle = "عنوان در سامانه مودیان";
            // 
            // labelControl15
            // 
            this.labelControl15.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.labelControl15.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.labelControl15.Appearance.Options.UseFont = true;
            this.labelControl15.Location = new System.Drawing.Point(740, 11);
            this.labelControl15.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(146, 16);
            this.labelControl15.TabIndex = 83;
            this.labelControl15.Text = "موضوع سایر وجوه قانونی :";
            // 
            // fmEntityUpdate
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(909, 417);
            this.Controls.Add(this.panelOtherLegal);
            this.Controls.Add(this.panelOtherTax);
            this.Controls.Add(this.panelCmn);
            this.Controls.Add(this.cBoxInActive);
            this.Controls.Add(this.rbGood);
            this.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.MaximizeBox = false;
            this.Name = "fmEntityUpdate";
            this.Text = "کالا یا خدمت";
            this.Load += new System.EventHandler(this.fmEntityUpdate_Load);
            this.Controls.SetChildIndex(this.rbGood, 0);
            this.Controls.SetChildIndex(this.panelControl1, 0);
            this.Controls.SetChildIndex(this.cBoxInActive, 0);
            this.Controls.SetChildIndex(this.panelCmn, 0);
            this.Controls.SetChildIndex(this.panelOtherTax, 0);
            this.Controls.SetChildIndex(this.panelOtherLegal, 0);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rbGood.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cBoxInActive.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelCmn)).EndInit();
            this.panelCmn.ResumeLayout(false);
            this.panelCmn.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxsNameGlobal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxsCodeGlobal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxTaxRate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxsName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxsCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DBUnit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelOtherTax)).EndInit();
            this.panelOtherTax.ResumeLayout(false);
            this.panelOtherTax.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Editodt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Editodr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelOtherLegal)).EndInit();
            this.panelOtherLegal.ResumeLayout(false);
            this.panelOtherLegal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Editolr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Editolt.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        public fmEntityUpdate(cEntitys oData)
        {
            InitializeComponent();
            // ValueMember is Sn, so EditValue holds the unit number rather than its name; both the
            // load and save paths cast that number to short for SnUnit.
            DBUnit.Properties.DataSource = cVariable.dsBaseData.dtEntityUnits;
            DBUnit.Properties.DisplayMember = "sName";
            DBUnit.Properties.ValueMember = "Sn";

            obData = oData;
        }

        #region Form Events
        private void fmEntityUpdate_Load(object sender, EventArgs e)
        {
            panelOtherTax.Visible = cVariable.bEntityOtherTaxEnable;
            panelOtherLegal.Visible = cVariable.bEntityOtherLegalEnabled;
            // Hidden panels give their height back to the form. For example, hiding only
            // panelOtherTax (61) shrinks it by 61, and hiding both panels shrinks it by 61 + 65 =
            // 126.
            Height -= (panelOtherTax.Visible ? 0 : panelOtherTax.Height) + (panelOtherLegal.Visible ? 0 : panelOtherLegal.Height);
            
            // Only TypeCall 2 loads existing values; any other value leaves the designer defaults
            // in place.
            if (TypeCall == 2)
            {
                // If no row matches Sn, FirstOrDefault returns null and the editors stay empty.
                DataRow dr = obData.dtTarget.Select("Sn=" + Sn.ToString()).FirstOrDefault();
                if (dr != null)
                {
                    // IsGood true selects item 0; on save, index 0 is written back as byte 1, so
                    // the value survives the round trip.
                    rbGood.SelectedIndex = (bool)dr["IsGood"] ? 0 : 1;
                    textBoxsCodeGlobal.Text = dr["sCodeGlobal"].ToString();
                    textBoxsNameGlobal.Text = dr["sNameGlobal"].ToString();
                    textBoxTaxRate.Text = dr["TaxRate"].ToString();
                    textBoxsCode.Text = dr["sCode"].ToString();
                    textBoxsName.Text = dr["sName"].ToString();
                    // Unboxing requires the SnUnit column to hold a boxed short; any other stored
                    // type throws here.
                    DBUnit.EditValue = (short)dr["SnUnit"];
                    Editodt.Text = dr["odt"].ToString();
                    Editodr.Text = dr["odr"].ToString();
                    Editolt.Text = dr["olt"].ToString();
                    Editolr.Text = dr["olr"].ToString();
                    cBoxInActive.Checked = (bool)dr["InActive"];

                    // Code, name and unit are locked only when the row is flagged isReadOnly and
                    // bit 1 of iBitUser is clear. For example, iBitUser 3 gives 3 & 1 = 1, so the
                    // fields stay editable.
                    textBoxsCode.ReadOnly = (bool)dr["isReadOnly"] && (alrato.Global.cVariable.iBitUser & 1) == 0;
                    textBoxsName.ReadOnly = textBoxsCode.ReadOnly;
                    DBUnit.ReadOnly = textBoxsCode.ReadOnly;
                }
            }
            // Runs last so the Save button reflects the loaded text; a new record starts with Save
            // disabled.
            SetBtn();
        }
        #endregion
        #region Methods
        private void SetBtn()
        {
            // Text that is only whitespace counts as empty, so it does not enable Save.
            btnSave.Enabled = textBoxsCode.Text.Trim() != string.Empty && textBoxsName.Text.Trim() != string.Empty;
        }
        #endregion
        #region Action && Events
        private void btnSave_Click(object sender, EventArgs e)
        {
            obData.mData.Sn = (int)Sn;
            obData.mData.IsGood = (byte)(rbGood.SelectedIndex == 0 ? 1 : 0);
            obData.mData.sCodeGlobal = textBoxsCodeGlobal.Text.Trim();
            obData.mData.sNameGlobal = textBoxsNameGlobal.Text.Trim();
            double d = 0;
            // On failure TryParse sets d to 0, so unparsable or blank text stores a rate of 0; the
            // same applies to odr and olr below.
            double.TryParse(textBoxTaxRate.Text, out d);
            obData.mData.TaxRate = d;
            obData.mData.sCode = textBoxsCode.Text.Trim();
            obData.mData.sName = textBoxsName.Text.Trim();
            // With no selected row (for example after Delete cleared the lookup), the unit name is
            // stored empty and SnUnit is stored as 0.
            obData.mData.sNameUnit = DBUnit.GetSelectedDataRow() == null ? string.Empty : DBUnit.Text;
            obData.mData.SnUnit = (short)(DBUnit.GetSelectedDataRow() == null ? 0 : Convert.ToUInt16(DBUnit.EditValue.ToString()));
            obData.mData.odt = Editodt.Text.Trim();
            d = 0;
            double.TryParse(Editodr.Text, out d);
            obData.mData.odr = d;
            obData.mData.olt = Editolt.Text.Trim();
            d = 0;
            double.TryParse(Editolr.Text, out d);
            obData.mData.olr = d;

            obData.mData.InActive = cBoxInActive.Checked;

            obData.UpdateData(TypeCall);

            // A nonzero ErrorNumber shows the message. Cancel moves focus to the control named by
            // obData.ActiveControl and keeps the dialog open; any other answer falls through and
            // closes with OK.
            if (obData.ErrorNumber != 0)
            {
                if (cDevMessageBox.Show(0, obData.ErrorNumber, obData.ErrorMessage, obData.ErrorMessageBase, string.Empty, false) == DialogResult.Cancel)
                {
                    ActiveControl = Controls[obData.ActiveControl];
                    return;
                }
            }
            // Sn is taken from obData after the update, so the caller reads the saved record's
            // number; the shared bReladGood flag is also set.
            Sn = obData.Sn;
            cVariable.bReladGood = true;
            DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// Re-evaluates Save on every keystroke in the code field.
        /// </summary>
        private void textBoxsCode_EditValueChanged(object sender, EventArgs e)
        {
            SetBtn();
        }
        private void textBoxsName_EditValueChanged(object sender, EventArgs e)
        {
            SetBtn();
        }
        private void DBUnit_Properties_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete clears the lookup, which sends the save path into its no-selection branch.
            if (e.KeyCode == Keys.Delete) DBUnit.EditValue = null;
        }
        #endregion
    }
}
