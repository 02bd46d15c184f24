namespace alrato.DeskTop.eFactor
{
    partial class FmGoods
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
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cBoxNotCode = new DevExpress.XtraEditors.CheckEdit();
            this.panelEdit = new DevExpress.XtraEditors.PanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.textBoxsName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.textBoxsCodeGlobal = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.textBoxsNameGlobal = new DevExpress.XtraEditors.TextEdit();
            this.btnSaveEdit = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancelEdit = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DBGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelTops)).BeginInit();
            this.panelTops.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cBoxNotCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelEdit)).BeginInit();
            this.panelEdit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxsName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxsCodeGlobal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxsNameGlobal.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnDel
            // 
            this.btnDel.Text = "حذف";
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Text = "ویرایش";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnInsert
            // 
            this.btnInsert.Text = "جدید";
            this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
            // 
            // btnReload
            // 
            this.btnReload.Text = "بازخوانی";
            this.btnReload.Click += new System.EventHandler(this.btnReload_Click);
            // 
            // GridViewData
            // 
            this.GridViewData.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3});
            this.GridViewData.OptionsBehavior.AutoPopulateColumns = false;
            this.GridViewData.OptionsBehavior.Editable = false;
            this.GridViewData.OptionsBehavior.ReadOnly = true;
            this.GridViewData.OptionsView.ColumnAutoWidth = false;
            // 
            // panelTops
            // 
            this.panelTops.Controls.Add(this.cBoxNotCode);
            this.panelTops.Visible = true;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "عنوان";
            this.gridColumn1.FieldName = "sName";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 250;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "شناسه در سامانه";
            this.gridColumn2.FieldName = "sCodeGlobal";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 130;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "عنوان در سامانه";
            this.gridColumn3.FieldName = "sNameGlobal";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 300;
            // 
            // cBoxNotCode
            // 
            this.cBoxNotCode.Dock = System.Windows.Forms.DockStyle.Right;
            this.cBoxNotCode.Name = "cBoxNotCode";
            this.cBoxNotCode.Properties.Caption = "کالاهای فاقد شناسه در سامانه لیست شود";
            this.cBoxNotCode.Size = new System.Drawing.Size(300, 26);
            this.cBoxNotCode.TabIndex = 0;
            this.cBoxNotCode.CheckedChanged += new System.EventHandler(this.cBoxNotCode_CheckedChanged);
            // 
            // panelEdit
            // 
            this.panelEdit.Controls.Add(this.btnCancelEdit);
            this.panelEdit.Controls.Add(this.btnSaveEdit);
            this.panelEdit.Controls.Add(this.textBoxsNameGlobal);
            this.panelEdit.Controls.Add(this.labelControl3);
            this.panelEdit.Controls.Add(this.textBoxsCodeGlobal);
            this.panelEdit.Controls.Add(this.labelControl2);
            this.panelEdit.Controls.Add(this.textBoxsName);
            this.panelEdit.Controls.Add(this.labelControl1);
            this.panelEdit.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEdit.Name = "panelEdit";
            this.panelEdit.Size = new System.Drawing.Size(800, 106);
            this.panelEdit.Visible = false;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(680, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "* عنوان :";
            // 
            // textBoxsName
            // 
            this.textBoxsName.Location = new System.Drawing.Point(330, 8);
            this.textBoxsName.Name = "textBoxsName";
            this.textBoxsName.Properties.MaxLength = 200;
            this.textBoxsName.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.textBoxsName.Size = new System.Drawing.Size(340, 22);
            this.textBoxsName.TabIndex = 0;
            this.textBoxsName.TextChanged += new System.EventHandler(this.textBoxsName_TextChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(680, 42);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Text = "شناسه در سامانه :";
            // 
            // textBoxsCodeGlobal
            // 
            this.textBoxsCodeGlobal.Location = new System.Drawing.Point(530, 38);
            this.textBoxsCodeGlobal.Name = "textBoxsCodeGlobal";
            this.textBoxsCodeGlobal.Properties.MaxLength = 13;
            this.textBoxsCodeGlobal.Size = new System.Drawing.Size(140, 22);
            this.textBoxsCodeGlobal.TabIndex = 1;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(680, 72);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Text = "عنوان در سامانه :";
            // 
            // textBoxsNameGlobal
            // 
            this.textBoxsNameGlobal.Location = new System.Drawing.Point(330, 68);
            this.textBoxsNameGlobal.Name = "textBoxsNameGlobal";
            this.textBoxsNameGlobal.Properties.MaxLength = 300;
            this.textBoxsNameGlobal.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.textBoxsNameGlobal.Size = new System.Drawing.Size(340, 22);
            this.textBoxsNameGlobal.TabIndex = 2;
            // 
            // btnSaveEdit
            // 
            this.btnSaveEdit.Location = new System.Drawing.Point(120, 66);
            this.btnSaveEdit.Name = "btnSaveEdit";
            this.btnSaveEdit.Size = new System.Drawing.Size(90, 28);
            this.btnSaveEdit.TabIndex = 3;
            this.btnSaveEdit.Text = "ذخیره";
            this.btnSaveEdit.Click += new System.EventHandler(this.btnSaveEdit_Click);
            // 
            // btnCancelEdit
            // 
            this.btnCancelEdit.Location = new System.Drawing.Point(20, 66);
            this.btnCancelEdit.Name = "btnCancelEdit";
            this.btnCancelEdit.Size = new System.Drawing.Size(90, 28);
            this.btnCancelEdit.TabIndex = 4;
            this.btnCancelEdit.Text = "انصراف";
            this.btnCancelEdit.Click += new System.EventHandler(this.btnCancelEdit_Click);
            // 
            // FmGoods
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1019, 651);
            this.Controls.Add(this.panelEdit);
            this.Controls.SetChildIndex(this.panelEdit, 1);
            this.Name = "FmGoods";
            this.Text = "کالاهای بارنامه";
            this.Load += new System.EventHandler(this.FmGoods_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DBGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelTops)).EndInit();
            this.panelTops.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cBoxNotCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelEdit)).EndInit();
            this.panelEdit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textBoxsName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxsCodeGlobal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxsNameGlobal.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraEditors.CheckEdit cBoxNotCode;
        private DevExpress.XtraEditors.PanelControl panelEdit;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit textBoxsName;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit textBoxsCodeGlobal;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit textBoxsNameGlobal;
        private DevExpress.XtraEditors.SimpleButton btnSaveEdit;
        private DevExpress.XtraEditors.SimpleButton btnCancelEdit;
    }
}
