namespace alrato.DeskTop.WindowsControls
{
    partial class fmLookup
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
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(fmLookup));
            bs = new System.Windows.Forms.BindingSource(components);
            DBGrid = new DevExpress.XtraGrid.GridControl();
            GridViewData = new DevExpress.XtraGrid.Views.Grid.GridView();
            iRowNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            panelSearch = new DevExpress.XtraEditors.PanelControl();
            textBoxSearch = new DevExpress.XtraEditors.TextEdit();
            labelCaptionSearch = new DevExpress.XtraEditors.LabelControl();
            panelControl1 = new DevExpress.XtraEditors.PanelControl();
            btnCancel = new DevExpress.XtraEditors.SimpleButton();
            btnSelect = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)bs).BeginInit();
            ((System.ComponentModel.ISupportInitialize)DBGrid).BeginInit();
            ((System.ComponentModel.ISupportInitialize)GridViewData).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelSearch).BeginInit();
            panelSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)textBoxSearch.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            SuspendLayout();
            // 
            // DBGrid
            // 
            DBGrid.DataSource = bs;
            DBGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            DBGrid.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            DBGrid.Location = new System.Drawing.Point(0, 39);
            DBGrid.MainView = GridViewData;
            DBGrid.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            DBGrid.Name = "DBGrid";
            DBGrid.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            DBGrid.Size = new System.Drawing.Size(525, 423);
            DBGrid.TabIndex = 12;
            DBGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { GridViewData });
            // 
            // GridViewData
            // 
            GridViewData.ActiveFilterEnabled = false;
            GridViewData.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            GridViewData.Appearance.HeaderPanel.FontStyleDelta = System.Drawing.FontStyle.Bold;
            GridViewData.Appearance.HeaderPanel.Options.UseFont = true;
            GridViewData.Appearance.HeaderPanel.Options.UseTextOptions = true;
            GridViewData.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            GridViewData.Appearance.HeaderPanel.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            GridViewData.Appearance.Row.Options.UseFont = true;
            GridViewData.Appearance.Row.Options.UseTextOptions = true;
            GridViewData.Appearance.Row.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            GridViewData.AppearancePrint.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            GridViewData.AppearancePrint.HeaderPanel.FontStyleDelta = System.Drawing.FontStyle.Bold;
            GridViewData.AppearancePrint.HeaderPanel.Options.UseFont = true;
            GridViewData.ColumnPanelRowHeight = 24;
            GridViewData.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { iRowNumber });
            GridViewData.DetailHeight = 284;
            GridViewData.GridControl = DBGrid;
            GridViewData.Name = "GridViewData";
            GridViewData.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            GridViewData.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            GridViewData.OptionsBehavior.Editable = false;
            GridViewData.OptionsBehavior.ReadOnly = true;
            GridViewData.OptionsFilter.ColumnFilterPopupMode = DevExpress.XtraGrid.Columns.ColumnFilterPopupMode.Excel;
            GridViewData.OptionsMenu.EnableGroupRowMenu = true;
            GridViewData.OptionsMenu.ShowGroupSummaryEditorItem = true;
            GridViewData.OptionsSelection.InvertSelection = true;
            GridViewData.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            GridViewData.OptionsView.ShowGroupExpandCollapseButtons = false;
            GridViewData.OptionsView.ShowGroupPanel = false;
            GridViewData.RowHeight = 24;
            GridViewData.CustomColumnDisplayText += GridViewData_CustomColumnDisplayText;
            // 
            // iRowNumber
            // 
            iRowNumber.Caption = "ردیف";
            iRowNumber.Name = "iRowNumber";
            iRowNumber.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            iRowNumber.OptionsColumn.AllowMove = false;
            iRowNumber.OptionsColumn.FixedWidth = true;
            iRowNumber.OptionsColumn.ReadOnly = true;
            iRowNumber.OptionsFilter.AllowAutoFilter = false;
            iRowNumber.OptionsFilter.AllowFilter = false;
            iRowNumber.UnboundDataType = typeof(int);
            iRowNumber.Visible = true;
            iRowNumber.VisibleIndex = 0;
            iRowNumber.Width = 48;
            // 
            // panelSearch
            // 
            panelSearch.Controls.Add(textBoxSearch);
            panelSearch.Controls.Add(labelCaptionSearch);
            panelSearch.Dock = System.Windows.Forms.DockStyle.Top;
            panelSearch.Location = new System.Drawing.Point(0, 0);
            panelSearch.Name = "panelSearch";
            panelSearch.Padding = new System.Windows.Forms.Padding(10, 5, 10, 5);
            panelSearch.Size = new System.Drawing.Size(525, 39);
            panelSearch.TabIndex = 13;
            // 
            // textBoxSearch
            // 
            textBoxSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            textBoxSearch.Location = new System.Drawing.Point(12, 7);
            textBoxSearch.Name = "textBoxSearch";
            textBoxSearch.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            textBoxSearch.Properties.Appearance.Options.UseFont = true;
            textBoxSearch.Size = new System.Drawing.Size(459, 22);
            textBoxSearch.TabIndex = 0;
            textBoxSearch.EditValueChanged += textBoxSearch_EditValueChanged;
            textBoxSearch.KeyPress += textBoxSearch_KeyPress;
            // 
            // labelCaptionSearch
            // 
            labelCaptionSearch.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            labelCaptionSearch.Appearance.Options.UseFont = true;
            labelCaptionSearch.Appearance.Options.UseTextOptions = true;
            labelCaptionSearch.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            labelCaptionSearch.Dock = System.Windows.Forms.DockStyle.Right;
            labelCaptionSearch.Location = new System.Drawing.Point(471, 7);
            labelCaptionSearch.Name = "labelCaptionSearch";
            labelCaptionSearch.Padding = new System.Windows.Forms.Padding(10, 3, 10, 0);
            labelCaptionSearch.Size = new System.Drawing.Size(42, 19);
            labelCaptionSearch.TabIndex = 3;
            labelCaptionSearch.Text = "کد :";
            // 
            // panelControl1
            // 
            panelControl1.Controls.Add(btnCancel);
            panelControl1.Controls.Add(btnSelect);
            panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            panelControl1.Location = new System.Drawing.Point(0, 462);
            panelControl1.Name = "panelControl1";
            panelControl1.Size = new System.Drawing.Size(525, 35);
            panelControl1.TabIndex = 14;
            // 
            // btnCancel
            // 
            btnCancel.Dock = System.Windows.Forms.DockStyle.Left;
            btnCancel.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            btnCancel.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("btnCancel.ImageOptions.SvgImage");
            btnCancel.Location = new System.Drawing.Point(2, 2);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(50, 31);
            btnCancel.TabIndex = 2;
            btnCancel.ToolTip = "لغو و بستن";
            btnCancel.Click += btnCancel_Click;
            // 
            // btnSelect
            // 
            btnSelect.Appearance.Options.UseTextOptions = true;
            btnSelect.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            btnSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            btnSelect.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            btnSelect.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("btnSelect.ImageOptions.SvgImage");
            btnSelect.Location = new System.Drawing.Point(2, 2);
            btnSelect.Name = "btnSelect";
            btnSelect.Size = new System.Drawing.Size(521, 31);
            btnSelect.TabIndex = 1;
            btnSelect.ToolTip = "انتخاب سطر جاری";
            btnSelect.Click += btnSelect_Click;
            // 
            // fmLookup
            // 
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(525, 497);
            Controls.Add(DBGrid);
            Controls.Add(panelControl1);
            Controls.Add(panelSearch);
            Font = new System.Drawing.Font("Tahoma", 9.75F);
            KeyPreview = true;
            Margin = new System.Windows.Forms.Padding(4);
            MinimizeBox = false;
            Name = "fmLookup";
            RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "جستجو";
            Load += fmLookup_Load;
            KeyDown += fmLookup_KeyDown;
            ((System.ComponentModel.ISupportInitialize)bs).EndInit();
            ((System.ComponentModel.ISupportInitialize)DBGrid).EndInit();
            ((System.ComponentModel.ISupportInitialize)GridViewData).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelSearch).EndInit();
            panelSearch.ResumeLayout(false);
            panelSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)textBoxSearch.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.BindingSource bs;
        private DevExpress.XtraGrid.GridControl DBGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView GridViewData;
        private DevExpress.XtraEditors.PanelControl panelSearch;
        private DevExpress.XtraEditors.TextEdit textBoxSearch;
        private DevExpress.XtraEditors.LabelControl labelCaptionSearch;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btnSelect;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraGrid.Columns.GridColumn iRowNumber;

    }
}
