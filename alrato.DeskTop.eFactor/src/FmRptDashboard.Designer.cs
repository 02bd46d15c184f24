namespace alrato.DeskTop.eFactor
{
    partial class FmRptDashboard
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmRptDashboard));
            this.panelTop = new DevExpress.XtraEditors.PanelControl();
            this.panel10Customer = new DevExpress.XtraEditors.PanelControl();
            this.splitterControl2 = new DevExpress.XtraEditors.SplitterControl();
            this.panelPieChartSending = new DevExpress.XtraEditors.PanelControl();
            this.panelDateRange = new DevExpress.XtraEditors.PanelControl();
            this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.EditDateMax = new DevExpress.XtraEditors.TextEdit();
            this.EditDateMin = new DevExpress.XtraEditors.TextEdit();
            this.cBoxSeason = new DevExpress.XtraEditors.ComboBoxEdit();
            this.splitterTD = new DevExpress.XtraEditors.SplitterControl();
            this.panelBotttom = new DevExpress.XtraEditors.PanelControl();
            this.panelTop10Good = new DevExpress.XtraEditors.PanelControl();
            this.splitterControl4 = new DevExpress.XtraEditors.SplitterControl();
            this.panelBarChart = new DevExpress.XtraEditors.PanelControl();
            this.splitterControl3 = new DevExpress.XtraEditors.SplitterControl();
            this.toolTips = new DevExpress.Utils.ToolTipController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panelTop)).BeginInit();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel10Customer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelPieChartSending)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelDateRange)).BeginInit();
            this.panelDateRange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EditDateMax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditDateMin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cBoxSeason.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelBotttom)).BeginInit();
            this.panelBotttom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelTop10Good)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelBarChart)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.panel10Customer);
            this.panelTop.Controls.Add(this.splitterControl2);
            this.panelTop.Controls.Add(this.panelPieChartSending);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 38);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(1040, 236);
            this.panelTop.TabIndex = 1;
            // 
            // panel10Customer
            // 
            this.panel10Customer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel10Customer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel10Customer.Location = new System.Drawing.Point(2, 2);
            this.panel10Customer.Name = "panel10Customer";
            this.panel10Customer.Size = new System.Drawing.Size(556, 232);
            this.panel10Customer.TabIndex = 10;
            // 
            // splitterControl2
            // 
            this.splitterControl2.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitterControl2.Location = new System.Drawing.Point(558, 2);
            this.splitterControl2.Name = "splitterControl2";
            this.splitterControl2.Size = new System.Drawing.Size(10, 232);
            this.splitterControl2.TabIndex = 5;
            this.splitterControl2.TabStop = false;
            // 
            // panelPieChartSending
            // 
            this.panelPieChartSending.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelPieChartSending.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelPieChartSending.Location = new System.Drawing.Point(568, 2);
            this.panelPieChartSending.Name = "panelPieChartSending";
            this.panelPieChartSending.Size = new System.Drawing.Size(470, 232);
            this.panelPieChartSending.TabIndex = 3;
            // 
            // panelDateRange
            // 
            this.panelDateRange.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelDateRange.Controls.Add(this.btnRefresh);
            this.panelDateRange.Controls.Add(this.EditDateMax);
            this.panelDateRange.Controls.Add(this.EditDateMin);
            this.panelDateRange.Controls.Add(this.cBoxSeason);
            this.panelDateRange.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDateRange.Location = new System.Drawing.Point(0, 0);
            this.panelDateRange.Name = "panelDateRange";
            this.panelDateRange.Padding = new System.Windows.Forms.Padding(0, 5, 0, 8);
            this.panelDateRange.Size = new System.Drawing.Size(1040, 38);
            this.panelDateRange.TabIndex = 0;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRefresh.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.ImageOptions.Image")));
            this.btnRefresh.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftTop;
            this.btnRefresh.Location = new System.Drawing.Point(0, 5);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Padding = new System.Windows.Forms.Padding(0, 2, 0, 5);
            this.btnRefresh.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.btnRefresh.Size = new System.Drawing.Size(768, 25);
            this.btnRefresh.TabIndex = 7;
            this.btnRefresh.Text = "بازخوانی";
            this.btnRefresh.ToolTip = "بروزرسانی اطلاعات";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // EditDateMax
            // 
            this.EditDateMax.Dock = System.Windows.Forms.DockStyle.Right;
            this.EditDateMax.EditValue = "____/__/__";
            this.EditDateMax.Location = new System.Drawing.Point(768, 5);
            this.EditDateMax.Name = "EditDateMax";
            this.EditDateMax.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.EditDateMax.Properties.Appearance.Options.UseFont = true;
            this.EditDateMax.Properties.AutoHeight = false;
            this.EditDateMax.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.SimpleMaskManager));
            this.EditDateMax.Properties.MaskSettings.Set("mask", "9999/99/99");
            this.EditDateMax.Properties.MaskSettings.Set("MaskManagerSignature", "ignoreMaskBlank=True");
            this.EditDateMax.Properties.UseMaskAsDisplayFormat = true;
            this.EditDateMax.Size = new System.Drawing.Size(80, 25);
            this.EditDateMax.TabIndex = 6;
            this.EditDateMax.ToolTip = "تاریخ پایان گزارش";
            // 
            // EditDateMin
            // 
            this.EditDateMin.Dock = System.Windows.Forms.DockStyle.Right;
            this.EditDateMin.EditValue = "____/__/__";
            this.EditDateMin.Location = new System.Drawing.Point(848, 5);
            this.EditDateMin.Name = "EditDateMin";
            this.EditDateMin.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.EditDateMin.Properties.Appearance.Options.UseFont = true;
            this.EditDateMin.Properties.AutoHeight = false;
            this.EditDateMin.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.SimpleMaskManager));
            this.EditDateMin.Properties.MaskSettings.Set("mask", "9999/99/99");
            this.EditDateMin.Properties.MaskSettings.Set("MaskManagerSignature", "ignoreMaskBlank=True");
            this.EditDateMin.Properties.UseMaskAsDisplayFormat = true;
            this.EditDateMin.Size = new System.Drawing.Size(80, 25);
            this.EditDateMin.TabIndex = 5;
            this.EditDateMin.ToolTip = "تاریخ شروع گزارش";
            // 
            // cBoxSeason
            // 
            this.cBoxSeason.Dock = System.Windows.Forms.DockStyle.Right;
            this.cBoxSeason.Location = new System.Drawing.Point(928, 5);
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
            this.cBoxSeason.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cBoxSeason.Size = new System.Drawing.Size(112, 25);
            this.cBoxSeason.TabIndex = 20;
            this.cBoxSeason.SelectedIndexChanged += new System.EventHandler(this.cBoxSeason_SelectedIndexChanged);
            this.cBoxSeason.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.cBoxSeason_Closed);
            // 
            // splitterTD
            // 
            this.splitterTD.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitterTD.Location = new System.Drawing.Point(0, 274);
            this.splitterTD.Name = "splitterTD";
            this.splitterTD.Size = new System.Drawing.Size(1040, 10);
            this.splitterTD.TabIndex = 2;
            this.splitterTD.TabStop = false;
            // 
            // panelBotttom
            // 
            this.panelBotttom.Controls.Add(this.panelTop10Good);
            this.panelBotttom.Controls.Add(this.splitterControl4);
            this.panelBotttom.Controls.Add(this.panelBarChart);
            this.panelBotttom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBotttom.Location = new System.Drawing.Point(0, 284);
            this.panelBotttom.Name = "panelBotttom";
            this.panelBotttom.Size = new System.Drawing.Size(1040, 214);
            this.panelBotttom.TabIndex = 3;
            // 
            // panelTop10Good
            // 
            this.panelTop10Good.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelTop10Good.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTop10Good.Location = new System.Drawing.Point(2, 2);
            this.panelTop10Good.Name = "panelTop10Good";
            this.panelTop10Good.Size = new System.Drawing.Size(278, 210);
            this.panelTop10Good.TabIndex = 9;
            // 
            // splitterControl4
            // 
            this.splitterControl4.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitterControl4.Location = new System.Drawing.Point(280, 2);
            this.splitterControl4.Name = "splitterControl4";
            this.splitterControl4.Size = new System.Drawing.Size(10, 210);
            this.splitterControl4.TabIndex = 8;
            this.splitterControl4.TabStop = false;
            // 
            // panelBarChart
            // 
            this.panelBarChart.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelBarChart.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelBarChart.Location = new System.Drawing.Point(290, 2);
            this.panelBarChart.Name = "panelBarChart";
            this.panelBarChart.Size = new System.Drawing.Size(748, 210);
            this.panelBarChart.TabIndex = 7;
            // 
            // splitterControl3
            // 
            this.splitterControl3.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitterControl3.Location = new System.Drawing.Point(1030, 284);
            this.splitterControl3.Name = "splitterControl3";
            this.splitterControl3.Size = new System.Drawing.Size(10, 214);
            this.splitterControl3.TabIndex = 6;
            this.splitterControl3.TabStop = false;
            // 
            // FmRptDashboard
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1040, 498);
            this.Controls.Add(this.splitterControl3);
            this.Controls.Add(this.panelBotttom);
            this.Controls.Add(this.splitterTD);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.panelDateRange);
            this.KeyPreview = true;
            this.Name = "FmRptDashboard";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "گزارش آماری";
            ((System.ComponentModel.ISupportInitialize)(this.panelTop)).EndInit();
            this.panelTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panel10Customer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelPieChartSending)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelDateRange)).EndInit();
            this.panelDateRange.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.EditDateMax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditDateMin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cBoxSeason.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelBotttom)).EndInit();
            this.panelBotttom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelTop10Good)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelBarChart)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelTop;
        private DevExpress.XtraEditors.PanelControl panelPieChartSending;
        private DevExpress.XtraEditors.PanelControl panelDateRange;
        private DevExpress.XtraEditors.SplitterControl splitterTD;
        private DevExpress.XtraEditors.SplitterControl splitterControl2;
        private DevExpress.XtraEditors.PanelControl panelBotttom;
        private DevExpress.XtraEditors.SplitterControl splitterControl4;
        private DevExpress.XtraEditors.PanelControl panelBarChart;
        private DevExpress.XtraEditors.SplitterControl splitterControl3;
        private DevExpress.XtraEditors.PanelControl panelTop10Good;
        private DevExpress.XtraEditors.PanelControl panel10Customer;
        protected DevExpress.XtraEditors.SimpleButton btnRefresh;
        protected DevExpress.XtraEditors.TextEdit EditDateMax;
        protected DevExpress.XtraEditors.TextEdit EditDateMin;
        private DevExpress.XtraEditors.ComboBoxEdit cBoxSeason;
        private DevExpress.Utils.ToolTipController toolTips;
    }
}
