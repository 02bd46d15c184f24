/*
 * Shows measurement units in a read-only grid bound through bs to the dtEntityUnits table of
 * cVariable.dsBaseData, and routes every change through one cEntityUnits object. Load binds bs and
 * then fills the table, and Reload repeats that fill. Insert and edit open fmEntityUnitUpdate on
 * that same object with TypeCall 1 or 2, then move to the returned Sn when the dialog closes with
 * OK. Delete calls UpdateData with operation 3 and shows any error it reports. bs.CurrentChanged
 * sets which buttons are enabled, and RowStyle shades rows by their isDefault value.
 */
#pragma warning disable IDE1006, CS8618, CS8602, CS8604, CS8605, CS8625

namespace alrato.DeskTop.eFactor
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using alrato.DeskTop.Cmn;
    using alrato.DeskTop.DataLayer;
    using alrato.DeskTop.Global;
    using alrato.DeskTop.eFactor.BaseForm;
    using System.Data;
    using System.Runtime.Serialization;
    using System.Data.Common;
    using System.Data.SqlClient;
    using System.Collections.Generic;
    using System.Linq;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;

    /// <summary>
    /// Lists measurement units from the shared cVariable.dsBaseData; default units are shaded and
    /// locked.
    /// </summary>
    public class fmEntityUnits : FmData
    {
        /// <summary>
        /// Handed to each update dialog, so the dtTarget set in the constructor is the table the
        /// dialog works on.
        /// </summary>
        private cEntityUnits obData;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private System.ComponentModel.IContainer components = null;

        public fmEntityUnits() : base()
        {
            InitializeComponent();
            obData = new cEntityUnits();
            // The update dialog finds rows in dtTarget by Sn, so this must be the table the grid
            // shows.
            obData.dtTarget = cVariable.dsBaseData.dtEntityUnits;
        }

        private void btnInsert_Click(object sender, EventArgs e)
        {
            using (fmEntityUnitUpdate fmfmEntityUnitUpdate = new fmEntityUnitUpdate(obData))
            {
                // TypeCall 1 with Sn 0 opens the dialog for a new row, while btnEdit passes 2 with
                // the current row's Sn.
                fmfmEntityUnitUpdate.TypeCall = 1;
                fmfmEntityUnitUpdate.Sn = 0;
                if (fmfmEntityUnitUpdate.ShowDialog() != DialogResult.OK) return;
                // Makes the row with the Sn the dialog returns the current one.
                LocatRecord(fmfmEntityUnitUpdate.Sn);
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            using (fmEntityUnitUpdate fmfmEntityUnitUpdate = new fmEntityUnitUpdate(obData))
            {
                fmfmEntityUnitUpdate.TypeCall = 2;
                // Relies on btnEdit being disabled on an empty list, where bs.Current is null.
                fmfmEntityUnitUpdate.Sn = ((DataRowView)bs.Current)["Sn"];
                if (fmfmEntityUnitUpdate.ShowDialog() != DialogResult.OK) return;
                LocatRecord(fmfmEntityUnitUpdate.Sn);
            }
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            if (cDevMessageBox.Show(3, 0, "آیا رکورد جاری حذف شود", string.Empty, string.Empty, true) != DialogResult.Yes) return;
            // Operation 3 deletes. Sn is narrowed to Int16, so a value beyond 32767 makes Convert
            // throw.
            obData.UpdateData(3, Convert.ToInt16(((DataRowView)bs.Current)["Sn"].ToString()), 0, string.Empty);
            // A nonzero ErrorNumber means the delete did not go through, and the box shows both
            // error texts held by obData.
            if (obData.ErrorNumber != 0)
                if (cDevMessageBox.Show(0, obData.ErrorNumber, obData.ErrorMessage, obData.ErrorMessageBase, string.Empty, false) == DialogResult.Cancel) { return; }
        }


        private void bs_CurrentChanged(object sender, EventArgs e)
        {
            // Only rows whose isDefault text contains "0" can be edited or deleted.
            btnEdit.Enabled = bs.Count > 0 && (((DataRowView)bs.Current)["isDefault"].ToString().Contains("0"));
            // Delete follows edit, so a default unit can be neither changed nor removed.
            btnDel.Enabled = btnEdit.Enabled;
        }

        private void fmEntityUnits_Load(object sender, EventArgs e)
        {
            // bs already has DataMember dtEntityUnits from InitializeComponent, so binding the
            // dataset here exposes that table, which GetData then fills.
            bs.DataSource = cVariable.dsBaseData;
            obData.GetData(cVariable.dsBaseData.dtEntityUnits);
        }

        private void DBGrid_Click(object sender, EventArgs e)
        { }

        private void GridViewData_RowStyle(object sender, RowStyleEventArgs e)
        {
            // Negative handles are group rows with no data row behind them.
            if (e.RowHandle >= 0)
            {
                // Maps the view handle to the bs index, which differs once the grid is sorted or
                // filtered.
                e.Appearance.BackColor = ((DataRowView)(bs[((GridView)sender).GetDataSourceRowIndex(e.RowHandle)]))["isDefault"].ToString().Contains("1") ? clConst_Color.IsDisabled : Color.White;
            }
        }

        private void btnReload_Click(object sender, EventArgs e)
        {
            // Refills the same table object that bs is bound to, so the grid needs no rebinding.
            obData.GetData(cVariable.dsBaseData.dtEntityUnits);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AutoPopulateColumns is false, so the grid shows only the iCode and sName columns. The
        /// view is read-only, which leaves the buttons as the only way to change data.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fmEntityUnits));
            gridColumn1 = new GridColumn();
            gridColumn2 = new GridColumn();
            ((System.ComponentModel.ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)bs).BeginInit();
            ((System.ComponentModel.ISupportInitialize)DBGrid).BeginInit();
            ((System.ComponentModel.ISupportInitialize)GridViewData).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelTops).BeginInit();
            SuspendLayout();
            // 
            // panelControl1
            // 
            panelControl1.Location = new Point(0, 416);
            panelControl1.Margin = new Padding(4, 3, 4, 3);
            panelControl1.Size = new Size(934, 38);
            // 
            // btnDel
            // 
            btnDel.Appearance.Options.UseTextOptions = true;
            btnDel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            btnDel.Dock = DockStyle.Right;
            btnDel.ImageOptions.Image = (Image)resources.GetObject("btnDel.ImageOptions.Image");
            btnDel.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            btnDel.ImageOptions.ImageToTextIndent = 0;
            btnDel.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("btnDel.ImageOptions.SvgImage");
            btnDel.Location = new Point(722, 2);
            btnDel.Margin = new Padding(4, 3, 4, 3);
            btnDel.Size = new Size(70, 34);
            btnDel.Text = "";
            btnDel.Click += new EventHandler(btnDel_Click);
            // 
            // btnEdit
            // 
            btnEdit.Appearance.Options.UseTextOptions = true;
            btnEdit.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            btnEdit.ImageOptions.Image = (Image)resources.GetObject("btnEdit.ImageOptions.Image");
            btnEdit.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            btnEdit.ImageOptions.ImageToTextIndent = 0;
            btnEdit.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("btnEdit.ImageOptions.SvgImage");
            btnEdit.Location = new Point(792, 2);
            btnEdit.Margin = new Padding(4, 3, 4, 3);
            btnEdit.Size = new Size(70, 34);
            btnEdit.Text = "";
            btnEdit.Click += new EventHandler(btnEdit_Click);
            // 
            // btnInsert
            // 
            btnInsert.Appearance.Options.UseTextOptions = true;
            btnInsert.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            btnInsert.ImageOptions.Image = (Image)resources.GetObject("btnInsert.ImageOptions.Image");
            btnInsert.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            btnInsert.ImageOptions.ImageToTextIndent = 0;
            btnInsert.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("btnInsert.ImageOptions.SvgImage");
            btnInsert.Location = new Point(862, 2);
            btnInsert.Margin = new Padding(4, 3, 4, 3);
            btnInsert.Size = new Size(70, 34);
            btnInsert.Text = "";
            btnInsert.Click += new EventHandler(btnInsert_Click);
            // 
            // btnReload
            // 
            btnReload.Appearance.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            btnReload.Appearance.Options.UseFont = true;
            btnReload.Appearance.Options.UseTextOptions = true;
            btnReload.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            btnReload.Dock = DockStyle.Left;
            btnReload.ImageOptions.Image = (Image)resources.GetObject("btnReload.ImageOptions.Image");
            btnReload.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            btnReload.ImageOptions.ImageToTextIndent = 0;
            btnReload.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("btnReload.ImageOptions.SvgImage");
            btnReload.Location = new Point(72, 2);
            btnReload.Margin = new Padding(4, 3, 4, 3);
            btnReload.Size = new Size(70, 34);
            btnReload.Text = "";
            btnReload.Click += new EventHandler(btnReload_Click);
            // 
            // bs
            // 
            bs.DataMember = "dtEntityUnits";
            bs.CurrentChanged += new EventHandler(bs_CurrentChanged);
            // 
            // DBGrid
            // 
            DBGrid.EmbeddedNavigator.Margin = new Padding(2, 1, 2, 1);
            DBGrid.Location = new Point(0, 40);
            DBGrid.Margin = new Padding(4, 3, 4, 3);
            DBGrid.Size = new Size(934, 376);
            DBGrid.Click += new EventHandler(DBGrid_Click);
            // 
            // GridViewData
            // 
            GridViewData.Appearance.FooterPanel.Options.UseTextOptions = true;
            GridViewData.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            GridViewData.Appearance.HeaderPanel.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point);
            GridViewData.Appearance.HeaderPanel.FontStyleDelta = FontStyle.Bold;
            GridViewData.Appearance.HeaderPanel.Options.UseFont = true;
            GridViewData.Appearance.HeaderPanel.Options.UseTextOptions = true;
            GridViewData.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            GridViewData.Appearance.Row.Options.UseFont = true;
            GridViewData.AppearancePrint.HeaderPanel.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point);
            GridViewData.AppearancePrint.HeaderPanel.FontStyleDelta = FontStyle.Bold;
            GridViewData.AppearancePrint.HeaderPanel.Options.UseFont = true;
            GridViewData.AppearancePrint.HeaderPanel.Options.UseTextOptions = true;
            GridViewData.AppearancePrint.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            GridViewData.ColumnPanelRowHeight = 26;
            GridViewData.Columns.AddRange(new GridColumn[] { gridColumn1, gridColumn2 });
            GridViewData.CustomizationFormBounds = new Rectangle(826, 409, 308, 304);
            GridViewData.DetailHeight = 306;
            GridViewData.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            GridViewData.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            GridViewData.OptionsBehavior.AutoPopulateColumns = false;
            GridViewData.OptionsBehavior.Editable = false;
            GridViewData.OptionsBehavior.ReadOnly = true;
            GridViewData.OptionsCustomization.AllowRowSizing = true;
            GridViewData.OptionsEditForm.PopupEditFormWidth = 933;
            GridViewData.OptionsEditForm.ShowOnDoubleClick = DevExpress.Utils.DefaultBoolean.False;
            GridViewData.OptionsFilter.AllowFilterEditor = false;
            GridViewData.OptionsFilter.ColumnFilterPopupMode = ColumnFilterPopupMode.Classic;
            GridViewData.OptionsMenu.EnableGroupRowMenu = true;
            GridViewData.OptionsMenu.ShowConditionalFormattingItem = true;
            GridViewData.OptionsMenu.ShowFooterItem = true;
            GridViewData.OptionsMenu.ShowGroupSummaryEditorItem = true;
            GridViewData.OptionsSelection.MultiSelect = true;
            GridViewData.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CellSelect;
            GridViewData.OptionsView.ColumnAutoWidth = false;
            GridViewData.RowStyle += new RowStyleEventHandler(GridViewData_RowStyle);
            // 
            // BtnExcel
            // 
            BtnExcel.Dock = DockStyle.Left;
            BtnExcel.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            BtnExcel.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("BtnExcel.ImageOptions.SvgImage");
            BtnExcel.Location = new Point(2, 2);
            BtnExcel.Size = new Size(70, 34);
            // 
            // panelTops
            // 
            panelTops.Size = new Size(934, 40);
            // 
            // gridColumn1
            // 
            gridColumn1.Caption = "کد در سامانه";
            gridColumn1.FieldName = "iCode";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.OptionsColumn.FixedWidth = true;
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 1;
            gridColumn1.Width = 120;
            // 
            // gridColumn2
            // 
            gridColumn2.Caption = "عنوان";
            gridColumn2.FieldName = "sName";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.OptionsColumn.FixedWidth = true;
            gridColumn2.OptionsColumn.ReadOnly = true;
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 2;
            gridColumn2.Width = 300;
            // 
            // fmEntityUnits
            // 
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new SizeF(7F, 14F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(934, 454);
            Margin = new Padding(5, 3, 5, 3);
            Name = "fmEntityUnits";
            Text = "واحد های کالا";
            Load += new EventHandler(fmEntityUnits_Load);
            ((System.ComponentModel.ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)bs).EndInit();
            ((System.ComponentModel.ISupportInitialize)DBGrid).EndInit();
            ((System.ComponentModel.ISupportInitialize)GridViewData).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelTops).EndInit();
            ResumeLayout(false);
        }
    }
}
