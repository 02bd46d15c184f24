/*
 * Shows a read-only grid report that fills one DataTable through a cRpt object running the
 * RptDetail procedure, using a date range taken from two masked editors. The constructor sets up
 * the grid and then selects the current season. That selection change runs the same load path as
 * the refresh button. The Load handler binds the binding source to the table once, and each
 * refresh clears and refills that same table in place. Two column pairs are shown or hidden
 * according to global entity flags.
 */
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using alrato.DeskTop.DataLayer;
using alrato.DeskTop.Global;
using alrato.DeskTop.eFactor.BaseForm;
using alrato.Global;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace alrato.DeskTop.eFactor
{
    public class FmRptDetail : FmReportBaseSimple
    {
        /// <summary>
        /// Created once and reused; refreshes clear and refill it, so the binding set in the Load
        /// handler stays valid.
        /// </summary>
        private DataTable dt;
        private cRpt obData;
        private System.ComponentModel.IContainer components = null;

        public FmRptDetail()
        {
            InitializeComponent();
            obData = new cRpt();
            obData.ActiveProcedure = "RptDetail";
            dt = new DataTable();

            alrato.DeskTop.Global.cFunctions.AddColumnToGrid(4, GridViewData);
            GridViewData.GroupPanelText = GridGroupPanelText;
            GridViewData.OptionsFind.FindNullPrompt = GridFindFindNullPrompt;
            GridViewData.CustomColumnDisplayText += GridViewData_CustomColumnDisplayText;
            GridViewData.CustomDrawFooterCell += GridViewData_CustomDrawFooterCell;

            // Runs after InitializeComponent has wired SelectedIndexChanged, so if this changes
            // the index it triggers a data load; for example, season 1 selects index 0.
            cBoxSeason.SelectedIndex = alrato.Global.cVariable.iCurrSeason - 1;
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            alrato.DeskTop.Global.cFunctions.devSplashShow("در حال بارگذاری اطلاعات");
            // Removes rows from the previous range before the new fill.
            dt.Clear();
            // Both bounds are read as text from the masked editors and converted before being
            // passed as procedure parameters.
            obData.SetParam("@iDateMin", alrato.Global.cFunctions.ConvertsDateToiDate(EditDateMin.Text));
            obData.SetParam("@iDateMax", alrato.Global.cFunctions.ConvertsDateToiDate(EditDateMax.Text));
            obData.FillData(dt);
            alrato.DeskTop.Global.cFunctions.devSplashClose();
        }

        private void cBoxSeason_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            // Refreshes only when the inherited bChangeRangeDate flag is set.
            if (bChangeRangeDate) btnRefresh.PerformClick();
        }

        private void cBoxSeason_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Calls the handler directly rather than through PerformClick, so this load does not
            // depend on the bChangeRangeDate flag.
            btnRefresh_Click(btnRefresh, null);
        }
        private void FmRptDetail_Load(object sender, EventArgs e)
        {
            //- check entity other tax und other legal enabled for hiding or showing columns
            if (GridViewData.Columns["odr"] != null)
            {
                GridViewData.Columns["odr"].Visible = cVariable.bEntityOtherTaxEnable;
                // The paired odam column copies odr's visibility, so both are shown or hidden
                // together.
                GridViewData.Columns["odam"].Visible = GridViewData.Columns["odr"].Visible;
            }
            if (GridViewData.Columns["olr"] != null)
            {
                GridViewData.Columns["olr"].Visible = cVariable.bEntityOtherLegalEnabled;
                GridViewData.Columns["olam"].Visible = GridViewData.Columns["olr"].Visible;
            }
            // Binding happens here, after any first load from the constructor; dt is the same
            // object that later refreshes refill.
            bs.DataSource = dt;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmRptDetail));
            ((System.ComponentModel.ISupportInitialize)(this.panelTop)).BeginInit();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EditDateMax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditDateMin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cBoxSeason.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DBGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.panelTop.Size = new System.Drawing.Size(862, 36);
            // 
            // btnExcel
            // 
            this.btnExcel.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btnExcel.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnExcel.ImageOptions.SvgImage")));
            this.btnExcel.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnExcel.Size = new System.Drawing.Size(82, 29);
            // 
            // btnRefresh
            // 
            this.btnRefresh.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btnRefresh.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnRefresh.ImageOptions.SvgImage")));
            this.btnRefresh.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnRefresh.Size = new System.Drawing.Size(545, 29);
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // EditDateMax
            // 
            this.EditDateMax.Location = new System.Drawing.Point(545, 3);
            this.EditDateMax.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.EditDateMax.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.EditDateMax.Properties.Appearance.Options.UseFont = true;
            this.EditDateMax.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.SimpleMaskManager));
            this.EditDateMax.Properties.MaskSettings.Set("mask", "9999/99/99");
            this.EditDateMax.Properties.MaskSettings.Set("MaskManagerSignature", "ignoreMaskBlank=True");
            this.EditDateMax.Size = new System.Drawing.Size(93, 29);
            // 
            // EditDateMin
            // 
            this.EditDateMin.Location = new System.Drawing.Point(638, 3);
            this.EditDateMin.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.EditDateMin.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.EditDateMin.Properties.Appearance.Options.UseFont = true;
            this.EditDateMin.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.SimpleMaskManager));
            this.EditDateMin.Properties.MaskSettings.Set("mask", "9999/99/99");
            this.EditDateMin.Properties.MaskSettings.Set("MaskManagerSignature", "ignoreMaskBlank=True");
            this.EditDateMin.Size = new System.Drawing.Size(93, 29);
            // 
            // cBoxSeason
            // 
            this.cBoxSeason.Location = new System.Drawing.Point(731, 3);
            this.cBoxSeason.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cBoxSeason.Size = new System.Drawing.Size(131, 29);
            this.cBoxSeason.SelectedIndexChanged += new System.EventHandler(this.cBoxSeason_SelectedIndexChanged);
            this.cBoxSeason.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.cBoxSeason_Closed);
            // 
            // DBGrid
            // 
            this.DBGrid.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.DBGrid.Location = new System.Drawing.Point(0, 36);
            this.DBGrid.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.DBGrid.Size = new System.Drawing.Size(862, 438);
            // 
            // GridViewData
            // 
            this.GridViewData.Appearance.FooterPanel.Options.UseTextOptions = true;
            this.GridViewData.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.GridViewData.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.GridViewData.Appearance.HeaderPanel.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.GridViewData.Appearance.HeaderPanel.Options.UseFont = true;
            this.GridViewData.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.GridViewData.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.GridViewData.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.GridViewData.Appearance.Row.Options.UseFont = true;
            this.GridViewData.AppearancePrint.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.GridViewData.AppearancePrint.HeaderPanel.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.GridViewData.AppearancePrint.HeaderPanel.Options.UseFont = true;
            this.GridViewData.AppearancePrint.HeaderPanel.Options.UseTextOptions = true;
            this.GridViewData.AppearancePrint.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.GridViewData.ColumnPanelRowHeight = 29;
            this.GridViewData.CustomizationFormBounds = new System.Drawing.Rectangle(826, 409, 308, 347);
            this.GridViewData.DetailHeight = 350;
            this.GridViewData.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.GridViewData.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.GridViewData.OptionsBehavior.AutoPopulateColumns = false;
            this.GridViewData.OptionsBehavior.Editable = false;
            this.GridViewData.OptionsBehavior.ReadOnly = true;
            this.GridViewData.OptionsCustomization.AllowRowSizing = true;
            this.GridViewData.OptionsEditForm.PopupEditFormWidth = 933;
            this.GridViewData.OptionsEditForm.ShowOnDoubleClick = DevExpress.Utils.DefaultBoolean.False;
            this.GridViewData.OptionsFilter.AllowFilterEditor = false;
            this.GridViewData.OptionsFilter.ColumnFilterPopupMode = DevExpress.XtraGrid.Columns.ColumnFilterPopupMode.Classic;
            this.GridViewData.OptionsMenu.EnableGroupRowMenu = true;
            this.GridViewData.OptionsMenu.ShowConditionalFormattingItem = true;
            this.GridViewData.OptionsMenu.ShowFooterItem = true;
            this.GridViewData.OptionsMenu.ShowGroupSummaryEditorItem = true;
            this.GridViewData.OptionsSelection.MultiSelect = true;
            this.GridViewData.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.GridViewData.OptionsView.ColumnAutoWidth = false;
            this.GridViewData.OptionsView.ShowFooter = true;
            // 
            // FmRptDetail
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(862, 474);
            this.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.Name = "FmRptDetail";
            this.Text = "FmRptDetail";
            this.Load += new System.EventHandler(this.FmRptDetail_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelTop)).EndInit();
            this.panelTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.EditDateMax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditDateMin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cBoxSeason.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DBGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
