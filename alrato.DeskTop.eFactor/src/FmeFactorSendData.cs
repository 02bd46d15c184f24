/*
 * Shows the details of one record, which obData.FillDataeFactor loads into master, detail, payment
 * and goods tables. The constructor then builds dtM, a string-only table. Its columns come from
 * the global grid-column rows with ID=1, and it gets one row for each ID=2 entry, whose value is
 * read from the first master row. The goods grid is bound only when goods rows exist. Load then
 * hides that grid and its splitter when there are none.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using alrato.DeskTop.Global;
using alrato.Global;
using alrato.DeskTop.Cmn.FrmComponents;
using System.Drawing;
using DevExpress.Utils;
using System.Data.SqlClient;
using System.Data;

namespace alrato.DeskTop.eFactor
{
	public class fmeFactorSendData : BaseForm.fmDataListMD
	{
        private DataTable dtMaster;
        private DataTable dtPayments;
        private DataTable dtGoods;
        protected DevExpress.XtraGrid.GridControl GridGood;
        protected DevExpress.XtraGrid.Views.Grid.GridView GridViewGood;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private BindingSource bsGood;
        private DevExpress.XtraEditors.SplitterControl splitterGood;
        private System.ComponentModel.IContainer components = null;

        #region attribute
        public fmeFactorSendData(int Sn, cFactor obData)
        {
            InitializeComponent();

            // GridViewGood exists only once InitializeComponent has run, so these settings must
            // come after that call.
            GridViewGood.GroupPanelText = GridGroupPanelText;
            GridViewGood.OptionsFind.FindNullPrompt = GridFindFindNullPrompt;

            dtMaster = new DataTable();
            dtD = new DataTable();
            dtPayments = new DataTable();
            dtGoods = new DataTable();

            // All four tables must exist before this call, which fills them; dtD and dtM are not
            // declared in this class.
            obData.FillDataeFactor(1, Sn, 0, dtMaster, dtD, dtPayments, dtGoods);

            global::alrato.DeskTop.Global.cFunctions.AddColumnToGrid(gridViewFooter.ViewType.Factor, GridViewMaster);

            dtM = new DataTable();
            // Each ID=1 row becomes a string column, in iOrder order; the loop below writes sName,
            // sCaption and sValue, so these must be among them.
            foreach (DataRow dRow in ((DataTable)cVariable.dsGlobal.dtGridColumns).Select("ID=1", "iOrder ASC"))
                dtM.Columns.Add(dRow["sField"].ToString(), System.Type.GetType("System.String"));

            foreach (DataRow dRow in ((DataTable)cVariable.dsGlobal.dtGridColumns).Select("ID=2"))
            {
                DataRow r = dtM.NewRow();
                r["sName"] = dRow["sField"];
                r["sCaption"] = dRow["sCaption"];
                // Reads the first master row, so an empty dtMaster throws here; iTypeFormat "0"
                // keeps the raw text, and any other value goes through DigitGrouping.
                r["sValue"] = dRow["iTypeFormat"].ToString() == "0" ? dtMaster.Rows[0][dRow["sField"].ToString()].ToString() : global::alrato.Global.cFunctions.DigitGrouping(dtMaster.Rows[0][dRow["sField"].ToString()]);

                dtM.Rows.Add(r);
            }

            if (dtGoods.Rows.Count != 0)
            {
                bsGood.DataSource = dtGoods;
            }

            global::alrato.DeskTop.Global.cFunctions.AddColumnToGrid(gridViewFooter.ViewType.eFactorSendData, GridViewDetail);
        }
        #endregion
        #region voids
        private void fmeFactorSendData_Load(object sender, EventArgs e)
        {
            // Load runs after the constructor, so dtGoods is already filled here; with no goods,
            // both the grid and its splitter are hidden.
            GridGood.Visible = dtGoods.Rows.Count != 0;
            if (!GridGood.Visible)
                splitterGood.Visible = false;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fmeFactorSendData));
            GridGood = new DevExpress.XtraGrid.GridControl();
            bsGood = new BindingSource(components);
            GridViewGood = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            splitterGood = new DevExpress.XtraEditors.SplitterControl();
            ((System.ComponentModel.ISupportInitialize)bsMaster).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bsDetail).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelTop).BeginInit();
            panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)panelFilter).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelOption).BeginInit();
            panelOption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)cBoxOption.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelLabel).BeginInit();
            ((System.ComponentModel.ISupportInitialize)DBGridDetail).BeginInit();
            ((System.ComponentModel.ISupportInitialize)GridViewDetail).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelBottom).BeginInit();
            panelBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)panelMaster).BeginInit();
            panelMaster.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)DBGridMaster).BeginInit();
            ((System.ComponentModel.ISupportInitialize)GridViewMaster).BeginInit();
            ((System.ComponentModel.ISupportInitialize)GridGood).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bsGood).BeginInit();
            ((System.ComponentModel.ISupportInitialize)GridViewGood).BeginInit();
            SuspendLayout();
            // 
            // panelTop
            // 
            panelTop.Size = new Size(988, 40);
            panelTop.Visible = false;
            // 
            // BtnFilter
            // 
            BtnFilter.Appearance.Font = new Font("Tahoma", 9F);
            BtnFilter.Appearance.Options.UseFont = true;
            BtnFilter.Location = new Point(96, 5);
            // 
            // panelFilter
            // 
            panelFilter.Location = new Point(154, 5);
            // 
            // panelOption
            // 
            panelOption.Location = new Point(710, 5);
            // 
            // cBoxOption
            // 
            cBoxOption.Properties.Appearance.Font = new Font("Tahoma", 9F);
            cBoxOption.Properties.Appearance.Options.UseFont = true;
            // 
            // panelLabel
            // 
            panelLabel.Location = new Point(837, 5);
            // 
            // DBGridDetail
            // 
            DBGridDetail.EmbeddedNavigator.Margin = new Padding(2, 1, 2, 1);
            DBGridDetail.Size = new Size(988, 237);
            // 
            // GridViewDetail
            // 
            GridViewDetail.Appearance.HeaderPanel.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            GridViewDetail.Appearance.HeaderPanel.FontStyleDelta = FontStyle.Bold;
            GridViewDetail.Appearance.HeaderPanel.Options.UseFont = true;
            GridViewDetail.Appearance.HeaderPanel.Options.UseTextOptions = true;
            GridViewDetail.Appearance.HeaderPanel.TextOptions.HAlignment = HorzAlignment.Center;
            GridViewDetail.Appearance.HeaderPanel.TextOptions.VAlignment = VertAlignment.Center;
            GridViewDetail.Appearance.Row.Options.UseFont = true;
            GridViewDetail.Appearance.Row.Options.UseTextOptions = true;
            GridViewDetail.Appearance.Row.TextOptions.VAlignment = VertAlignment.Center;
            GridViewDetail.AppearancePrint.HeaderPanel.Font = new Font("Tahoma", 9.75F, FontStyle.Bold);
            GridViewDetail.AppearancePrint.HeaderPanel.FontStyleDelta = FontStyle.Bold;
            GridViewDetail.AppearancePrint.HeaderPanel.Options.UseFont = true;
            GridViewDetail.OptionsBehavior.AllowAddRows = DefaultBoolean.False;
            GridViewDetail.OptionsBehavior.AllowDeleteRows = DefaultBoolean.False;
            GridViewDetail.OptionsBehavior.Editable = false;
            GridViewDetail.OptionsBehavior.ReadOnly = true;
            GridViewDetail.OptionsFilter.AllowFilterEditor = false;
            GridViewDetail.OptionsFilter.ColumnFilterPopupMode = DevExpress.XtraGrid.Columns.ColumnFilterPopupMode.Excel;
            GridViewDetail.OptionsFind.FindNullPrompt = "متن جستجو را وارد نمایید";
            GridViewDetail.OptionsMenu.EnableGroupRowMenu = true;
            GridViewDetail.OptionsMenu.ShowConditionalFormattingItem = true;
            GridViewDetail.OptionsMenu.ShowFooterItem = true;
            GridViewDetail.OptionsMenu.ShowGroupSummaryEditorItem = true;
            GridViewDetail.OptionsSelection.MultiSelect = true;
            GridViewDetail.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            GridViewDetail.OptionsView.ColumnAutoWidth = false;
            // 
            // splitterControl1
            // 
            splitterControl1.Size = new Size(988, 10);
            // 
            // panelBottom
            // 
            panelBottom.Location = new Point(0, 600);
            panelBottom.Size = new Size(988, 42);
            panelBottom.Visible = false;
            // 
            // btnSelect
            // 
            btnSelect.Appearance.Options.UseTextOptions = true;
            btnSelect.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            btnSelect.ImageOptions.Image = (Image)resources.GetObject("btnSelect.ImageOptions.Image");
            btnSelect.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftTop;
            btnSelect.Size = new Size(764, 28);
            // 
            // btnClose
            // 
            btnClose.Appearance.Options.UseTextOptions = true;
            btnClose.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            btnClose.ImageOptions.Image = (Image)resources.GetObject("btnClose.ImageOptions.Image");
            btnClose.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            btnClose.ImageOptions.ImageToTextIndent = 0;
            // 
            // btnReload
            // 
            btnReload.Appearance.Font = new Font("Tahoma", 9.75F);
            btnReload.Appearance.Options.UseFont = true;
            btnReload.Appearance.Options.UseTextOptions = true;
            btnReload.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            btnReload.ImageOptions.Image = (Image)resources.GetObject("btnReload.ImageOptions.Image");
            btnReload.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftTop;
            btnReload.ImageOptions.ImageToTextIndent = 0;
            btnReload.Location = new Point(826, 7);
            btnReload.Visible = false;
            // 
            // panelMaster
            // 
            panelMaster.Controls.Add(splitterGood);
            panelMaster.Controls.Add(GridGood);
            panelMaster.Size = new Size(988, 313);
            panelMaster.Controls.SetChildIndex(GridGood, 0);
            panelMaster.Controls.SetChildIndex(splitterGood, 0);
            panelMaster.Controls.SetChildIndex(DBGridMaster, 0);
            // 
            // DBGridMaster
            // 
            DBGridMaster.EmbeddedNavigator.Margin = new Padding(2, 1, 2, 1);
            DBGridMaster.Location = new Point(508, 5);
            DBGridMaster.Size = new Size(478, 304);
            // 
            // GridViewMaster
            // 
            GridViewMaster.Appearance.HeaderPanel.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            GridViewMaster.Appearance.HeaderPanel.FontStyleDelta = FontStyle.Bold;
            GridViewMaster.Appearance.HeaderPanel.Options.UseFont = true;
            GridViewMaster.Appearance.HeaderPanel.Options.UseTextOptions = true;
            GridViewMaster.Appearance.HeaderPanel.TextOptions.HAlignment = HorzAlignment.Center;
            GridViewMaster.Appearance.HeaderPanel.TextOptions.VAlignment = VertAlignment.Center;
            GridViewMaster.Appearance.Row.Options.UseFont = true;
            GridViewMaster.Appearance.Row.Options.UseTextOptions = true;
            GridViewMaster.Appearance.Row.TextOptions.VAlignment = VertAlignment.Center;
            GridViewMaster.AppearancePrint.HeaderPanel.Font = new Font("Tahoma", 9.75F, FontStyle.Bold);
            GridViewMaster.AppearancePrint.HeaderPanel.FontStyleDelta = FontStyle.Bold;
            GridViewMaster.AppearancePrint.HeaderPanel.Options.UseFont = true;
            GridViewMaster.OptionsBehavior.AllowAddRows = DefaultBoolean.False;
            GridViewMaster.OptionsBehavior.AllowDeleteRows = DefaultBoolean.False;
            GridViewMaster.OptionsBehavior.Editable = false;
            GridViewMaster.OptionsBehavior.ReadOnly = true;
            GridViewMaster.OptionsFilter.AllowFilterEditor = false;
            GridViewMaster.OptionsFilter.ColumnFilterPopupMode = DevExpress.XtraGrid.Columns.ColumnFilterPopupMode.Excel;
            GridViewMaster.OptionsFind.FindNullPrompt = "متن جستجو را وارد نمایید";
            GridViewMaster.OptionsMenu.EnableGroupRowMenu = true;
            GridViewMaster.OptionsMenu.ShowConditionalFormattingItem = true;
            GridViewMaster.OptionsMenu.ShowFooterItem = true;
            GridViewMaster.OptionsMenu.ShowGroupSummaryEditorItem = true;
            GridViewMaster.OptionsSelection.MultiSelect = true;
            GridViewMaster.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            GridViewMaster.OptionsView.ColumnAutoWidth = false;
            // 
            // GridGood
            // 
            GridGood.DataSource = bsGood;
            GridGood.Dock = DockStyle.Left;
            GridGood.EmbeddedNavigator.Margin = new Padding(2, 1, 2, 1);
            GridGood.Font = new Font("Tahoma", 9F);
            GridGood.Location = new Point(2, 5);
            GridGood.MainView = GridViewGood;
            GridGood.Margin = new Padding(4, 2, 4, 2);
            GridGood.Name = "GridGood";
            GridGood.RightToLeft = RightToLeft.Yes;
            GridGood.Size = new Size(496, 304);
            GridGood.TabIndex = 24;
            GridGood.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { GridViewGood });
            // 
            // GridViewGood
            // 
            GridViewGood.ActiveFilterEnabled = false;
            GridViewGood.Appearance.HeaderPanel.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            GridViewGood.Appearance.HeaderPanel.FontStyleDelta = FontStyle.Bold;
            GridViewGood.Appearance.HeaderPanel.Options.UseFont = true;
            GridViewGood.Appearance.HeaderPanel.Options.UseTextOptions = true;
            GridViewGood.Appearance.HeaderPanel.TextOptions.HAlignment = HorzAlignment.Center;
            GridViewGood.Appearance.HeaderPanel.TextOptions.VAlignment = VertAlignment.Center;
            GridViewGood.Appearance.Row.Options.UseFont = true;
            GridViewGood.Appearance.Row.Options.UseTextOptions = true;
            GridViewGood.Appearance.Row.TextOptions.VAlignment = VertAlignment.Center;
            GridViewGood.AppearancePrint.HeaderPanel.Font = new Font("Tahoma", 9.75F, FontStyle.Bold);
            GridViewGood.AppearancePrint.HeaderPanel.FontStyleDelta = FontStyle.Bold;
            GridViewGood.AppearancePrint.HeaderPanel.Options.UseFont = true;
            GridViewGood.ColumnPanelRowHeight = 26;
            GridViewGood.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn1, gridColumn2 });
            GridViewGood.DetailHeight = 306;
            GridViewGood.GridControl = GridGood;
            GridViewGood.Name = "GridViewGood";
            GridViewGood.OptionsBehavior.AllowAddRows = DefaultBoolean.False;
            GridViewGood.OptionsBehavior.AllowDeleteRows = DefaultBoolean.False;
            GridViewGood.OptionsBehavior.Editable = false;
            GridViewGood.OptionsBehavior.ReadOnly = true;
            GridViewGood.OptionsFilter.AllowFilterEditor = false;
            GridViewGood.OptionsFilter.ColumnFilterPopupMode = DevExpress.XtraGrid.Columns.ColumnFilterPopupMode.Excel;
            GridViewGood.OptionsMenu.EnableGroupRowMenu = true;
            GridViewGood.OptionsMenu.ShowConditionalFormattingItem = true;
            GridViewGood.OptionsMenu.ShowFooterItem = true;
            GridViewGood.OptionsMenu.ShowGroupSummaryEditorItem = true;
            GridViewGood.OptionsSelection.MultiSelect = true;
            GridViewGood.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            GridViewGood.OptionsView.ColumnAutoWidth = false;
            GridViewGood.RowHeight = 26;
            // 
            // gridColumn1
            // 
            gridColumn1.Caption = "کد کالا";
            gridColumn1.FieldName = "sCodeGlobal";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.OptionsColumn.FixedWidth = true;
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 0;
            gridColumn1.Width = 120;
            // 
            // gridColumn2
            // 
            gridColumn2.Caption = "عنوان کالا";
            gridColumn2.FieldName = "sgt";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 1;
            gridColumn2.Width = 300;
            // 
            // splitterGood
            // 
            splitterGood.Location = new Point(498, 5);
            splitterGood.Name = "splitterGood";
            splitterGood.Size = new Size(10, 304);
            splitterGood.TabIndex = 28;
            splitterGood.TabStop = false;
            // 
            // fmeFactorSendData
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(988, 642);
            Font = new Font("Tahoma", 8.25F);
            Name = "fmeFactorSendData";
            Text = "ریز اطلاعات فنی فاکتور";
            Load += new EventHandler(fmeFactorSendData_Load);
            ((System.ComponentModel.ISupportInitialize)bsMaster).EndInit();
            ((System.ComponentModel.ISupportInitialize)bsDetail).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelTop).EndInit();
            panelTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)panelFilter).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelOption).EndInit();
            panelOption.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)cBoxOption.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelLabel).EndInit();
            ((System.ComponentModel.ISupportInitialize)DBGridDetail).EndInit();
            ((System.ComponentModel.ISupportInitialize)GridViewDetail).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelBottom).EndInit();
            panelBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)panelMaster).EndInit();
            panelMaster.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)DBGridMaster).EndInit();
            ((System.ComponentModel.ISupportInitialize)GridViewMaster).EndInit();
            ((System.ComponentModel.ISupportInitialize)GridGood).EndInit();
            ((System.ComponentModel.ISupportInitialize)bsGood).EndInit();
            ((System.ComponentModel.ISupportInitialize)GridViewGood).EndInit();
            ResumeLayout(false);
        }
    }
}
