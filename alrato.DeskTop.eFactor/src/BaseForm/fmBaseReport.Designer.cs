namespace alrato.DeskTop.eFactor.BaseForm
{
    partial class fmBaseReport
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fmBaseReport));
            this.panelTop = new DevExpress.XtraEditors.PanelControl();
            this.btnExcel = new DevExpress.XtraEditors.SimpleButton();
            this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.EditDateMax = new DevExpress.XtraEditors.TextEdit();
            this.EditDateMin = new DevExpress.XtraEditors.TextEdit();
            this.cBoxSeason = new DevExpress.XtraEditors.ComboBoxEdit();
            this.GridViewData = new DevExpress.XtraPivotGrid.PivotGridControl();
            this.bs = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panelTop)).BeginInit();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EditDateMax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditDateMin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cBoxSeason.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelTop.Controls.Add(this.btnExcel);
            this.panelTop.Controls.Add(this.btnRefresh);
            this.panelTop.Controls.Add(this.EditDateMax);
            this.panelTop.Controls.Add(this.EditDateMin);
            this.panelTop.Controls.Add(this.cBoxSeason);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Padding = new System.Windows.Forms.Padding(0, 3, 0, 4);
            this.panelTop.Size = new System.Drawing.Size(820, 31);
            this.panelTop.TabIndex = 12;
            // 
            // btnExcel
            // 
            this.btnExcel.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnExcel.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btnExcel.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnExcel.ImageOptions.SvgImage")));
            this.btnExcel.Location = new System.Drawing.Point(0, 3);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Padding = new System.Windows.Forms.Padding(0, 2, 0, 5);
            this.btnExcel.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.btnExcel.Size = new System.Drawing.Size(70, 24);
            this.btnExcel.TabIndex = 17;
            this.btnExcel.ToolTip = "ارسال به اکسل";
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRefresh.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btnRefresh.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnRefresh.ImageOptions.SvgImage")));
            this.btnRefresh.Location = new System.Drawing.Point(0, 3);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Padding = new System.Windows.Forms.Padding(0, 2, 0, 5);
            this.btnRefresh.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.btnRefresh.Size = new System.Drawing.Size(548, 24);
            this.btnRefresh.TabIndex = 4;
            this.btnRefresh.Text = "بازخوانی";
            this.btnRefresh.ToolTip = "بروزرسانی اطلاعات";
            // 
            // EditDateMax
            // 
            this.EditDateMax.Dock = System.Windows.Forms.DockStyle.Right;
            this.EditDateMax.EditValue = "____/__/__";
            this.EditDateMax.Location = new System.Drawing.Point(548, 3);
            this.EditDateMax.Name = "EditDateMax";
            this.EditDateMax.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.EditDateMax.Properties.Appearance.Options.UseFont = true;
            this.EditDateMax.Properties.AutoHeight = false;
            this.EditDateMax.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.SimpleMaskManager));
            this.EditDateMax.Properties.MaskSettings.Set("mask", "9999/99/99");
            this.EditDateMax.Properties.MaskSettings.Set("MaskManagerSignature", "ignoreMaskBlank=True");
            this.EditDateMax.Properties.UseMaskAsDisplayFormat = true;
            this.EditDateMax.Size = new System.Drawing.Size(80, 24);
            this.EditDateMax.TabIndex = 3;
            this.EditDateMax.ToolTip = "تاریخ پایان گزارش";
            this.EditDateMax.Leave += new System.EventHandler(this.EditDateMax_Leave);
            // 
            // EditDateMin
            // 
            this.EditDateMin.Dock = System.Windows.Forms.DockStyle.Right;
            this.EditDateMin.EditValue = "____/__/__";
            this.EditDateMin.Location = new System.Drawing.Point(628, 3);
            this.EditDateMin.Name = "EditDateMin";
            this.EditDateMin.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.EditDateMin.Properties.Appearance.Options.UseFont = true;
            this.EditDateMin.Properties.AutoHeight = false;
            this.EditDateMin.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.SimpleMaskManager));
            this.EditDateMin.Properties.MaskSettings.Set("mask", "9999/99/99");
            this.EditDateMin.Properties.MaskSettings.Set("MaskManagerSignature", "ignoreMaskBlank=True");
            this.EditDateMin.Properties.UseMaskAsDisplayFormat = true;
            this.EditDateMin.Size = new System.Drawing.Size(80, 24);
            this.EditDateMin.TabIndex = 1;
            this.EditDateMin.ToolTip = "تاریخ شروع گزارش";
            this.EditDateMin.Leave += new System.EventHandler(this.EditDateMin_Leave);
            // 
            // cBoxSeason
            // 
            this.cBoxSeason.Dock = System.Windows.Forms.DockStyle.Right;
            this.cBoxSeason.Location = new System.Drawing.Point(708, 3);
            this.cBoxSeason.Name = "cBoxSeason";
            this.cBoxSeason.Properties.AutoComplete = false;
            this.cBoxSeason.Properties.AutoHeight = false;
            this.cBoxSeason.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cBoxSeason.Properties.Items.AddRange(new object[] {
            "بهار",
            "تابستان",
            "پاییز",
            "زمستان",
            "امسال"});
            this.cBoxSeason.Properties.PopupSizeable = true;
            this.cBoxSeason.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cBoxSeason.Size = new System.Drawing.Size(112, 24);
            this.cBoxSeason.TabIndex = 21;
            this.cBoxSeason.SelectedIndexChanged += new System.EventHandler(this.cBoxSeason_SelectedIndexChanged);
            this.cBoxSeason.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.cBoxSeason_Closed);
            // 
            // GridViewData
            // 
            this.GridViewData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridViewData.Location = new System.Drawing.Point(0, 31);
            this.GridViewData.Name = "GridViewData";
            this.GridViewData.OptionsData.DataProcessingEngine = DevExpress.XtraPivotGrid.PivotDataProcessingEngine.Optimized;
            this.GridViewData.OptionsDataField.RowHeaderWidth = 74;
            this.GridViewData.OptionsView.RowTreeOffset = 15;
            this.GridViewData.OptionsView.RowTreeWidth = 74;
            this.GridViewData.Size = new System.Drawing.Size(820, 358);
            this.GridViewData.TabIndex = 13;
            this.GridViewData.FieldValueDisplayText += new DevExpress.XtraPivotGrid.PivotFieldDisplayTextEventHandler(this.GridViewData_FieldValueDisplayText);
            // 
            // fmBaseReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(820, 389);
            this.Controls.Add(this.GridViewData);
            this.Controls.Add(this.panelTop);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.Margin = new System.Windows.Forms.Padding(3);
            this.Name = "fmBaseReport";
            this.Text = "";
            ((System.ComponentModel.ISupportInitialize)(this.panelTop)).EndInit();
            this.panelTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.EditDateMax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditDateMin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cBoxSeason.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        protected DevExpress.XtraEditors.PanelControl panelTop;
        protected DevExpress.XtraEditors.SimpleButton btnRefresh;
        protected DevExpress.XtraEditors.TextEdit EditDateMax;
        protected DevExpress.XtraEditors.TextEdit EditDateMin;
        protected DevExpress.XtraPivotGrid.PivotGridControl GridViewData;
        protected System.Windows.Forms.BindingSource bs;
        protected DevExpress.XtraEditors.SimpleButton btnExcel;
        protected DevExpress.XtraEditors.ComboBoxEdit cBoxSeason;
    }
}
