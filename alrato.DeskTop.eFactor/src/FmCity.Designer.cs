namespace alrato.DeskTop.eFactor
{
    partial class FmCity
    {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmCity));
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cBoxNotCode = new DevExpress.XtraEditors.CheckEdit();
            this.cBoxNotPro = new DevExpress.XtraEditors.CheckEdit();
            this.LabelSite = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.btnReplace = new DevExpress.XtraEditors.SimpleButton();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DBGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelTops)).BeginInit();
            this.panelTops.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cBoxNotCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cBoxNotPro.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.btnReplace);
            this.panelControl1.Controls.SetChildIndex(this.BtnExcel, 0);
            this.panelControl1.Controls.SetChildIndex(this.btnReload, 0);
            this.panelControl1.Controls.SetChildIndex(this.btnInsert, 0);
            this.panelControl1.Controls.SetChildIndex(this.btnEdit, 0);
            this.panelControl1.Controls.SetChildIndex(this.btnDel, 0);
            this.panelControl1.Controls.SetChildIndex(this.btnReplace, 0);
            // 
            // btnDel
            // 
            this.btnDel.Appearance.Options.UseTextOptions = true;
            this.btnDel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnDel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDel.ImageOptions.Image")));
            this.btnDel.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftTop;
            this.btnDel.ImageOptions.ImageToTextIndent = 0;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Appearance.Options.UseTextOptions = true;
            this.btnEdit.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnEdit.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.ImageOptions.Image")));
            this.btnEdit.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftTop;
            this.btnEdit.ImageOptions.ImageToTextIndent = 0;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnInsert
            // 
            this.btnInsert.Appearance.Options.UseTextOptions = true;
            this.btnInsert.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnInsert.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnInsert.ImageOptions.Image")));
            this.btnInsert.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftTop;
            this.btnInsert.ImageOptions.ImageToTextIndent = 0;
            this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
            // 
            // btnReload
            // 
            this.btnReload.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.btnReload.Appearance.Options.UseFont = true;
            this.btnReload.Appearance.Options.UseTextOptions = true;
            this.btnReload.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnReload.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnReload.ImageOptions.Image")));
            this.btnReload.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftTop;
            this.btnReload.ImageOptions.ImageToTextIndent = 0;
            this.btnReload.Click += new System.EventHandler(this.btnReload_Click);
            // 
            // DBGrid
            // 
            this.DBGrid.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.DBGrid.Location = new System.Drawing.Point(0, 40);
            this.DBGrid.Size = new System.Drawing.Size(1019, 576);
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
            this.GridViewData.Appearance.Row.Options.UseFont = true;
            this.GridViewData.AppearancePrint.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.GridViewData.AppearancePrint.HeaderPanel.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.GridViewData.AppearancePrint.HeaderPanel.Options.UseFont = true;
            this.GridViewData.AppearancePrint.HeaderPanel.Options.UseTextOptions = true;
            this.GridViewData.AppearancePrint.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.GridViewData.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn4,
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3});
            this.GridViewData.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.GridViewData.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.GridViewData.OptionsBehavior.AutoPopulateColumns = false;
            this.GridViewData.OptionsBehavior.Editable = false;
            this.GridViewData.OptionsBehavior.ReadOnly = true;
            this.GridViewData.OptionsCustomization.AllowRowSizing = true;
            this.GridViewData.OptionsEditForm.ShowOnDoubleClick = DevExpress.Utils.DefaultBoolean.False;
            this.GridViewData.OptionsFilter.AllowFilterEditor = false;
            this.GridViewData.OptionsFilter.ColumnFilterPopupMode = DevExpress.XtraGrid.Columns.ColumnFilterPopupMode.Excel;
            this.GridViewData.OptionsFind.FindNullPrompt = "متن جستجو را وارد نمایید";
            this.GridViewData.OptionsMenu.EnableGroupRowMenu = true;
            this.GridViewData.OptionsMenu.ShowConditionalFormattingItem = true;
            this.GridViewData.OptionsMenu.ShowFooterItem = true;
            this.GridViewData.OptionsMenu.ShowGroupSummaryEditorItem = true;
            this.GridViewData.OptionsSelection.MultiSelect = true;
            this.GridViewData.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.GridViewData.OptionsView.ColumnAutoWidth = false;
            // 
            // BtnExcel
            // 
            this.BtnExcel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("BtnExcel.ImageOptions.Image")));
            this.BtnExcel.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            // 
            // panelTops
            // 
            this.panelTops.Controls.Add(this.LabelSite);
            this.panelTops.Controls.Add(this.cBoxNotPro);
            this.panelTops.Controls.Add(this.cBoxNotCode);
            this.panelTops.Visible = true;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "کد";
            this.gridColumn1.FieldName = "sCode";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 2;
            this.gridColumn1.Width = 120;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "عنوان";
            this.gridColumn2.FieldName = "sName";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 3;
            this.gridColumn2.Width = 300;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "کد در سامانه";
            this.gridColumn3.FieldName = "sCodeBillOfLading";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 4;
            this.gridColumn3.Width = 120;
            // 
            // cBoxNotCode
            // 
            this.cBoxNotCode.Dock = System.Windows.Forms.DockStyle.Right;
            this.cBoxNotCode.Location = new System.Drawing.Point(744, 7);
            this.cBoxNotCode.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cBoxNotCode.Name = "cBoxNotCode";
            this.cBoxNotCode.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cBoxNotCode.Properties.Appearance.Options.UseFont = true;
            this.cBoxNotCode.Properties.AutoHeight = false;
            this.cBoxNotCode.Properties.Caption = "شهرهای فاقد کد در سامانه لیست شود";
            this.cBoxNotCode.Size = new System.Drawing.Size(268, 26);
            this.cBoxNotCode.TabIndex = 73;
            this.cBoxNotCode.CheckedChanged += new System.EventHandler(this.cBoxNotCode_CheckedChanged);
            // 
            // cBoxNotPro
            // 
            this.cBoxNotPro.Dock = System.Windows.Forms.DockStyle.Right;
            this.cBoxNotPro.Location = new System.Drawing.Point(402, 7);
            this.cBoxNotPro.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cBoxNotPro.Name = "cBoxNotPro";
            this.cBoxNotPro.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cBoxNotPro.Properties.Appearance.Options.UseFont = true;
            this.cBoxNotPro.Properties.AutoHeight = false;
            this.cBoxNotPro.Properties.Caption = "شهرهای که استان آنها نامشخص می باشد لیست شود";
            this.cBoxNotPro.Size = new System.Drawing.Size(342, 26);
            this.cBoxNotPro.TabIndex = 74;
            this.cBoxNotPro.CheckedChanged += new System.EventHandler(this.cBoxNotCode_CheckedChanged);
            // 
            // LabelSite
            // 
            this.LabelSite.Dock = System.Windows.Forms.DockStyle.Left;
            this.LabelSite.Location = new System.Drawing.Point(7, 7);
            this.LabelSite.Name = "LabelSite";
            this.LabelSite.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.LabelSite.Size = new System.Drawing.Size(108, 18);
            this.LabelSite.TabIndex = 75;
            this.LabelSite.Text = "...........................";
            // 
            // btnReplace
            // 
            this.btnReplace.Appearance.Options.UseTextOptions = true;
            this.btnReplace.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnReplace.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnReplace.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnReplace.ImageOptions.Image")));
            this.btnReplace.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftTop;
            this.btnReplace.ImageOptions.ImageToTextIndent = 0;
            this.btnReplace.Location = new System.Drawing.Point(374, 2);
            this.btnReplace.Name = "btnReplace";
            this.btnReplace.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.btnReplace.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.btnReplace.Size = new System.Drawing.Size(150, 31);
            this.btnReplace.TabIndex = 17;
            this.btnReplace.Text = "جایگزین شود با ....";
            this.btnReplace.ToolTip = "ویرایش رکورد انتخاب شده";
            this.btnReplace.Click += new System.EventHandler(this.btnReplace_Click);
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "شناسه";
            this.gridColumn4.FieldName = "Sn";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 1;
            // 
            // FmCity
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1019, 651);
            this.Name = "FmCity";
            this.Text = "شهرها";
            this.Load += new System.EventHandler(this.FmCity_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DBGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelTops)).EndInit();
            this.panelTops.ResumeLayout(false);
            this.panelTops.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cBoxNotCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cBoxNotPro.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
