/*
 * A read-only master/detail list form: two DevExpress grids show a master table (dtM) and a detail
 * table (dtD) through their own binding sources. The constructor builds the controls, then gives
 * both grid views the same group-panel text and find prompt and one shared display-text handler.
 * On Load, each table that is already set becomes its binding source's data source, which fills
 * the bound grid.
 */
namespace alrato.DeskTop.eFactor.BaseForm
{
    using System;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Views.Base;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;
    using DevExpress.XtraGrid.Columns;

    public class fmDataListMD : fmBase
    {
        /// <summary>
        /// A derived form must assign these before Load; a null table leaves its grid unbound, and
        /// a later assignment is not bound by this class.
        /// </summary>
        protected DataTable dtM;
        protected DataTable dtD;

        protected System.Windows.Forms.BindingSource bsMaster;
        protected System.Windows.Forms.BindingSource bsDetail;
        protected DevExpress.XtraEditors.PanelControl panelTop;
        protected DevExpress.XtraEditors.SimpleButton BtnFilter;
        protected DevExpress.XtraEditors.PanelControl panelFilter;
        private DevExpress.XtraEditors.TextEdit EditFilter;
        protected DevExpress.XtraEditors.PanelControl panelOption;
        protected DevExpress.XtraEditors.ComboBoxEdit cBoxOption;
        protected DevExpress.XtraEditors.PanelControl panelLabel;
        protected DevExpress.XtraGrid.GridControl DBGridDetail;
        protected DevExpress.XtraGrid.Views.Grid.GridView GridViewDetail;
        protected DevExpress.XtraEditors.SplitterControl splitterControl1;
        protected DevExpress.XtraEditors.PanelControl panelBottom;
        protected DevExpress.XtraEditors.SimpleButton btnSelect;
        protected DevExpress.XtraEditors.SimpleButton btnClose;
        protected DevExpress.XtraEditors.SimpleButton btnReload;
        protected DevExpress.XtraEditors.PanelControl panelMaster;
        protected DevExpress.XtraGrid.GridControl DBGridMaster;
        protected DevExpress.XtraGrid.Views.Grid.GridView GridViewMaster;
        private System.ComponentModel.IContainer components = null;

        public fmDataListMD()
        {
            // Must run first: it creates the grid views used below, which are null until then.
            this.InitializeComponent();

            GridViewMaster.GroupPanelText = GridGroupPanelText;
            GridViewMaster.OptionsFind.FindNullPrompt = GridFindFindNullPrompt;

            GridViewDetail.GroupPanelText = GridGroupPanelText;
            GridViewDetail.OptionsFind.FindNullPrompt = GridFindFindNullPrompt;

            // One handler serves both views, so master and detail cells are formatted alike.
            GridViewMaster.CustomColumnDisplayText += GridViewData_CustomColumnDisplayText;
            GridViewDetail.CustomColumnDisplayText += GridViewData_CustomColumnDisplayText;
        }

        private void fmDataListMD_Load(object sender, System.EventArgs e)
        {
            if (dtM != null)
                bsMaster.DataSource = dtM;

            if (dtD != null)
                bsDetail.DataSource = dtD;

            FormSetFont(this);
        }

        /// <summary>
        /// components owns both binding sources, so they are disposed with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Both grids bind to bsMaster/bsDetail here, so changing a binding source's DataSource
        /// repopulates its grid. Docked controls are laid out last-added first: panelTop,
        /// panelMaster, panelBottom and the splitter are placed, then DBGridDetail fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fmDataListMD));
            this.bsMaster = new System.Windows.Forms.BindingSource(this.components);
            this.panelTop = new DevExpress.XtraEditors.PanelControl();
            this.BtnFilter = new DevExpress.XtraEditors.SimpleButton();
            this.panelFilter = new DevExpress.XtraEditors.PanelControl();
            this.EditFilter = new DevExpress.XtraEditors.TextEdit();
            this.panelOption = new DevExpress.XtraEditors.PanelControl();
            this.cBoxOption = new DevExpress.XtraEditors.ComboBoxEdit();
            this.panelLabel = new DevExpress.XtraEditors.PanelControl();
            this.bsDetail = new System.Windows.Forms.BindingSource(this.components);
            this.DBGridDetail = new DevExpress.XtraGrid.GridControl();
            this.GridViewDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.splitterControl1 = new DevExpress.XtraEditors.SplitterControl();
            this.panelBottom = new DevExpress.XtraEditors.PanelControl();
            this.btnSelect = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.btnReload = new DevExpress.XtraEditors.SimpleButton();
            this.panelMaster = new DevExpress.XtraEditors.PanelControl();
            this.DBGridMaster = new DevExpress.XtraGrid.GridControl();
            this.GridViewMaster = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.bsMaster)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelTop)).BeginInit();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelFilter)).BeginInit();
            this.panelFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EditFilter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelOption)).BeginInit();
            this.panelOption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cBoxOption.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DBGridDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelBottom)).BeginInit();
            this.panelBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelMaster)).BeginInit();
            this.panelMaster.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DBGridMaster)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewMaster)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.BtnFilter);
            this.panelTop.Controls.Add(this.panelFilter);
            this.panelTop.Controls.Add(this.panelOption);
            this.panelTop.Controls.Add(this.panelLabel);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.panelTop.Name = "panelTop";
            this.panelTop.Padding = new System.Windows.Forms.Padding(0, 3, 0, 2);
            this.panelTop.Size = new System.Drawing.Size(1157, 40);
            this.panelTop.TabIndex = 20;
            // 
            // BtnFilter
            // 
            this.BtnFilter.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.BtnFilter.Appearance.Options.UseFont = true;
            this.BtnFilter.Dock = System.Windows.Forms.DockStyle.Right;
            this.BtnFilter.Location = new System.Drawing.Point(265, 5);
            this.BtnFilter.Name = "BtnFilter";
            this.BtnFilter.Size = new System.Drawing.Size(58, 31);
            this.BtnFilter.TabIndex = 16;
            // 
            // panelFilter
            // 
            this.panelFilter.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelFilter.Controls.Add(this.EditFilter);
            this.panelFilter.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelFilter.Location = new System.Drawing.Point(323, 5);
            this.panelFilter.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.panelFilter.Name = "panelFilter";
            this.panelFilter.Padding = new System.Windows.Forms.Padding(5, 5, 5, 0);
            this.panelFilter.Size = new System.Drawing.Size(556, 31);
            this.panelFilter.TabIndex = 15;
            // 
            // EditFilter
            // 
            this.EditFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EditFilter.Location = new System.Drawing.Point(5, 5);
            this.EditFilter.Name = "EditFilter";
            this.EditFilter.Size = new System.Drawing.Size(546, 20);
            this.EditFilter.TabIndex = 0;
            // 
            // panelOption
            // 
            this.panelOption.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelOption.Controls.Add(this.cBoxOption);
            this.panelOption.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelOption.Location = new System.Drawing.Point(879, 5);
            this.panelOption.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.panelOption.Name = "panelOption";
            this.panelOption.Padding = new System.Windows.Forms.Padding(5, 5, 5, 0);
            this.panelOption.Size = new System.Drawing.Size(127, 31);
            this.panelOption.TabIndex = 14;
            // 
            // cBoxOption
            // 
            this.cBoxOption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cBoxOption.Location = new System.Drawing.Point(5, 5);
            this.cBoxOption.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cBoxOption.Name = "cBoxOption";
            this.cBoxOption.Properties.AllowFocused = false;
            this.cBoxOption.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cBoxOption.Properties.Appearance.Options.UseFont = true;
            this.cBoxOption.Properties.AutoComplete = false;
            this.cBoxOption.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cBoxOption.Properties.Items.AddRange(new object[] {
            "امروز",
            " از دیروز",
            "هفت روز اخیر",
            "ماه جاری",
            "ماه قبل",
            "امسال",
            "سال قبل"});
            this.cBoxOption.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cBoxOption.Size = new System.Drawing.Size(117, 20);
            this.cBoxOption.TabIndex = 1;
            // 
            // panelLabel
            // 
            this.panelLabel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelLabel.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelLabel.Location = new System.Drawing.Point(1006, 5);
            this.panelLabel.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.panelLabel.Name = "panelLabel";
            this.panelLabel.Padding = new System.Windows.Forms.Padding(5, 5, 5, 0);
            this.panelLabel.Size = new System.Drawing.Size(149, 31);
            this.panelLabel.TabIndex = 13;
            // 
            // DBGridDetail
            // 
            this.DBGridDetail.DataSource = this.bsDetail;
            this.DBGridDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DBGridDetail.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.DBGridDetail.Font = new System.Drawing.Font("Tahoma", 9F);
            this.DBGridDetail.Location = new System.Drawing.Point(0, 363);
            this.DBGridDetail.MainView = this.GridViewDetail;
            this.DBGridDetail.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.DBGridDetail.Name = "DBGridDetail";
            this.DBGridDetail.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.DBGridDetail.Size = new System.Drawing.Size(1157, 305);
            this.DBGridDetail.TabIndex = 23;
            this.DBGridDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.GridViewDetail});
            // 
            // GridViewDetail
            // 
            this.GridViewDetail.ActiveFilterEnabled = false;
            this.GridViewDetail.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.GridViewDetail.Appearance.HeaderPanel.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.GridViewDetail.Appearance.HeaderPanel.Options.UseFont = true;
            this.GridViewDetail.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.GridViewDetail.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.GridViewDetail.Appearance.HeaderPanel.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.GridViewDetail.Appearance.Row.Options.UseFont = true;
            this.GridViewDetail.Appearance.Row.Options.UseTextOptions = true;
            this.GridViewDetail.Appearance.Row.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.GridViewDetail.AppearancePrint.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.GridViewDetail.AppearancePrint.HeaderPanel.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.GridViewDetail.AppearancePrint.HeaderPanel.Options.UseFont = true;
            this.GridViewDetail.ColumnPanelRowHeight = 26;
            this.GridViewDetail.DetailHeight = 306;
            this.GridViewDetail.GridControl = this.DBGridDetail;
            this.GridViewDetail.Name = "GridViewDetail";
            this.GridViewDetail.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.GridViewDetail.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.GridViewDetail.OptionsBehavior.Editable = false;
            this.GridViewDetail.OptionsBehavior.ReadOnly = true;
            this.GridViewDetail.OptionsFilter.AllowFilterEditor = false;
            this.GridViewDetail.OptionsFilter.ColumnFilterPopupMode = DevExpress.XtraGrid.Columns.ColumnFilterPopupMode.Classic;
            this.GridViewDetail.OptionsMenu.EnableGroupRowMenu = true;
            this.GridViewDetail.OptionsMenu.ShowConditionalFormattingItem = true;
            this.GridViewDetail.OptionsMenu.ShowFooterItem = true;
            this.GridViewDetail.OptionsMenu.ShowGroupSummaryEditorItem = true;
            this.GridViewDetail.OptionsSelection.MultiSelect = true;
            this.GridViewDetail.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.GridViewDetail.OptionsView.ColumnAutoWidth = false;
            this.GridViewDetail.RowHeight = 26;
            // 
            // splitterControl1
            // 
            this.splitterControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitterControl1.Location = new System.Drawing.Point(0, 353);
            this.splitterControl1.Name = "splitterControl1";
            this.splitterControl1.Size = new System.Drawing.Size(1157, 10);
            this.splitterControl1.TabIndex = 22;
            this.splitterControl1.TabStop = false;
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.btnSelect);
            this.panelBottom.Controls.Add(this.btnClose);
            this.panelBottom.Controls.Add(this.btnReload);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 668);
            this.panelBottom.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Padding = new System.Windows.Forms.Padding(10, 5, 10, 5);
            this.panelBottom.Size = new System.Drawing.Size(1157, 42);
            this.panelBottom.TabIndex = 24;
            // 
            // btnSelect
            // 
            this.btnSelect.Appearance.Options.UseTextOptions = true;
            this.btnSelect.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSelect.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSelect.ImageOptions.Image")));
            this.btnSelect.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftTop;
            this.btnSelect.Location = new System.Drawing.Point(62, 7);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.btnSelect.Size = new System.Drawing.Size(933, 28);
            this.btnSelect.TabIndex = 98;
            this.btnSelect.Text = "انتخاب";
            // 
            // btnClose
            // 
            this.btnClose.Appearance.Options.UseTextOptions = true;
            this.btnClose.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnClose.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.ImageOptions.Image")));
            this.btnClose.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btnClose.ImageOptions.ImageToTextIndent = 0;
            this.btnClose.Location = new System.Drawing.Point(12, 7);
            this.btnClose.Name = "btnClose";
            this.btnClose.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.btnClose.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.btnClose.Size = new System.Drawing.Size(50, 28);
            this.btnClose.TabIndex = 97;
            this.btnClose.Visible = false;
            // 
            // btnReload
            // 
            this.btnReload.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.btnReload.Appearance.Options.UseFont = true;
            this.btnReload.Appearance.Options.UseTextOptions = true;
            this.btnReload.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnReload.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnReload.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnReload.ImageOptions.Image")));
            this.btnReload.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftTop;
            this.btnReload.ImageOptions.ImageToTextIndent = 0;
            this.btnReload.Location = new System.Drawing.Point(995, 7);
            this.btnReload.Name = "btnReload";
            this.btnReload.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.btnReload.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.btnReload.Size = new System.Drawing.Size(150, 28);
            this.btnReload.TabIndex = 96;
            this.btnReload.Text = "فراخوانی مجدد";
            // 
            // panelMaster
            // 
            this.panelMaster.Controls.Add(this.DBGridMaster);
            this.panelMaster.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelMaster.Location = new System.Drawing.Point(0, 40);
            this.panelMaster.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.panelMaster.Name = "panelMaster";
            this.panelMaster.Padding = new System.Windows.Forms.Padding(0, 3, 0, 2);
            this.panelMaster.Size = new System.Drawing.Size(1157, 313);
            this.panelMaster.TabIndex = 26;
            // 
            // DBGridMaster
            // 
            this.DBGridMaster.DataSource = this.bsMaster;
            this.DBGridMaster.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DBGridMaster.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.DBGridMaster.Font = new System.Drawing.Font("Tahoma", 9F);
            this.DBGridMaster.Location = new System.Drawing.Point(2, 5);
            this.DBGridMaster.MainView = this.GridViewMaster;
            this.DBGridMaster.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.DBGridMaster.Name = "DBGridMaster";
            this.DBGridMaster.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.DBGridMaster.Size = new System.Drawing.Size(1153, 304);
            this.DBGridMaster.TabIndex = 22;
            this.DBGridMaster.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.GridViewMaster});
            // 
            // GridViewMaster
            // 
            this.GridViewMaster.ActiveFilterEnabled = false;
            this.GridViewMaster.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.GridViewMaster.Appearance.HeaderPanel.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.GridViewMaster.Appearance.HeaderPanel.Options.UseFont = true;
            this.GridViewMaster.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.GridViewMaster.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.GridViewMaster.Appearance.HeaderPanel.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.GridViewMaster.Appearance.Row.Options.UseFont = true;
            this.GridViewMaster.Appearance.Row.Options.UseTextOptions = true;
            this.GridViewMaster.Appearance.Row.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.GridViewMaster.AppearancePrint.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.GridViewMaster.AppearancePrint.HeaderPanel.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.GridViewMaster.AppearancePrint.HeaderPanel.Options.UseFont = true;
            this.GridViewMaster.ColumnPanelRowHeight = 26;
            this.GridViewMaster.DetailHeight = 306;
            this.GridViewMaster.GridControl = this.DBGridMaster;
            this.GridViewMaster.Name = "GridViewMaster";
            this.GridViewMaster.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.GridViewMaster.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.GridViewMaster.OptionsBehavior.Editable = false;
            this.GridViewMaster.OptionsBehavior.ReadOnly = true;
            this.GridViewMaster.OptionsFilter.AllowFilterEditor = false;
            this.GridViewMaster.OptionsFilter.ColumnFilterPopupMode = DevExpress.XtraGrid.Columns.ColumnFilterPopupMode.Classic;
            this.GridViewMaster.OptionsMenu.EnableGroupRowMenu = true;
            this.GridViewMaster.OptionsMenu.ShowConditionalFormattingItem = true;
            this.GridViewMaster.OptionsMenu.ShowFooterItem = true;
            this.GridViewMaster.OptionsMenu.ShowGroupSummaryEditorItem = true;
            this.GridViewMaster.OptionsSelection.MultiSelect = true;
            this.GridViewMaster.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.GridViewMaster.OptionsView.ColumnAutoWidth = false;
            this.GridViewMaster.RowHeight = 26;
            this.Appearance.Options.UseFont = true;

            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1157, 710);
            this.Controls.Add(this.DBGridDetail);
            this.Controls.Add(this.splitterControl1);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.panelMaster);
            this.Controls.Add(this.panelTop);
            this.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.Name = "fmDataListMD";
            this.Text = "fmDataListMD";
            this.Load += new System.EventHandler(this.fmDataListMD_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bsMaster)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelTop)).EndInit();
            this.panelTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelFilter)).EndInit();
            this.panelFilter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.EditFilter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelOption)).EndInit();
            this.panelOption.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cBoxOption.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DBGridDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelBottom)).EndInit();
            this.panelBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelMaster)).EndInit();
            this.panelMaster.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DBGridMaster)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewMaster)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
