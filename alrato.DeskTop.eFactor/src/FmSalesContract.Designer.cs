namespace alrato.DeskTop.eFactor
{
    partial class FmSalesContract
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
            this.panelEdit = new DevExpress.XtraEditors.PanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.EditsNumber = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.EditsNumberInternal = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.EditsDescription = new DevExpress.XtraEditors.TextEdit();
            this.btnSaveEdit = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.DBCustomer = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.EditPrice = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.EditPrepaid = new DevExpress.XtraEditors.TextEdit();
            this.cBoxInActive = new DevExpress.XtraEditors.CheckEdit();
            this.btnCancelEdit = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DBGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelTops)).BeginInit();
            this.panelTops.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelEdit)).BeginInit();
            this.panelEdit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EditsNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditsNumberInternal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditsDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DBCustomer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditPrepaid.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cBoxInActive.Properties)).BeginInit();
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
            // bs
            // 
            this.bs.DataMember = "dtSalesContract";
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
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "شماره قرارداد";
            this.gridColumn1.FieldName = "sNumber";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 250;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "خریدار";
            this.gridColumn2.FieldName = "sNameCustomer";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 130;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "مبلغ";
            this.gridColumn3.FieldName = "Price";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 300;
            // 
            // panelEdit
            // 
            this.panelEdit.Controls.Add(this.btnCancelEdit);
            this.panelEdit.Controls.Add(this.btnSaveEdit);
            this.panelEdit.Controls.Add(this.EditsDescription);
            this.panelEdit.Controls.Add(this.labelControl3);
            this.panelEdit.Controls.Add(this.EditsNumberInternal);
            this.panelEdit.Controls.Add(this.labelControl2);
            this.panelEdit.Controls.Add(this.EditsNumber);
            this.panelEdit.Controls.Add(this.labelControl1);
            this.panelEdit.Controls.Add(this.labelControl4);
            this.panelEdit.Controls.Add(this.DBCustomer);
            this.panelEdit.Controls.Add(this.labelControl5);
            this.panelEdit.Controls.Add(this.EditPrice);
            this.panelEdit.Controls.Add(this.labelControl6);
            this.panelEdit.Controls.Add(this.EditPrepaid);
            this.panelEdit.Controls.Add(this.cBoxInActive);
            this.panelEdit.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEdit.Name = "panelEdit";
            this.panelEdit.Size = new System.Drawing.Size(800, 140);
            this.panelEdit.Visible = false;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(680, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "* شماره قرارداد :";
            // 
            // EditsNumber
            // 
            this.EditsNumber.Location = new System.Drawing.Point(330, 8);
            this.EditsNumber.Name = "EditsNumber";
            this.EditsNumber.Properties.MaxLength = 50;
            this.EditsNumber.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.EditsNumber.Size = new System.Drawing.Size(340, 22);
            this.EditsNumber.TabIndex = 0;
            this.EditsNumber.TextChanged += new System.EventHandler(this.Edit_EditValueChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(680, 42);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Text = "شماره داخلی :";
            // 
            // EditsNumberInternal
            // 
            this.EditsNumberInternal.Location = new System.Drawing.Point(530, 38);
            this.EditsNumberInternal.Name = "EditsNumberInternal";
            this.EditsNumberInternal.Properties.MaxLength = 50;
            this.EditsNumberInternal.Size = new System.Drawing.Size(140, 22);
            this.EditsNumberInternal.TabIndex = 1;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(680, 72);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Text = "توضیحات :";
            // 
            // EditsDescription
            // 
            this.EditsDescription.Location = new System.Drawing.Point(330, 68);
            this.EditsDescription.Name = "EditsDescription";
            this.EditsDescription.Properties.MaxLength = 500;
            this.EditsDescription.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.EditsDescription.Size = new System.Drawing.Size(340, 22);
            this.EditsDescription.TabIndex = 2;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(250, 12);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Text = "* خریدار :";
            // 
            // DBCustomer
            // 
            this.DBCustomer.Location = new System.Drawing.Point(20, 8);
            this.DBCustomer.Name = "DBCustomer";
            this.DBCustomer.Properties.NullText = "";
            this.DBCustomer.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.DBCustomer.Size = new System.Drawing.Size(220, 22);
            this.DBCustomer.TabIndex = 5;
            this.DBCustomer.EditValueChanged += new System.EventHandler(this.Edit_EditValueChanged);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(250, 42);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Text = "مبلغ :";
            // 
            // EditPrice
            // 
            this.EditPrice.Location = new System.Drawing.Point(130, 38);
            this.EditPrice.Name = "EditPrice";
            this.EditPrice.Properties.MaxLength = 18;
            this.EditPrice.Size = new System.Drawing.Size(100, 22);
            this.EditPrice.TabIndex = 6;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(250, 72);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Text = "پیش پرداخت :";
            // 
            // EditPrepaid
            // 
            this.EditPrepaid.Location = new System.Drawing.Point(130, 68);
            this.EditPrepaid.Name = "EditPrepaid";
            this.EditPrepaid.Properties.MaxLength = 18;
            this.EditPrepaid.Size = new System.Drawing.Size(100, 22);
            this.EditPrepaid.TabIndex = 7;
            // 
            // cBoxInActive
            // 
            this.cBoxInActive.Location = new System.Drawing.Point(20, 38);
            this.cBoxInActive.Name = "cBoxInActive";
            this.cBoxInActive.Properties.Caption = "غیر فعال";
            this.cBoxInActive.Size = new System.Drawing.Size(90, 22);
            this.cBoxInActive.TabIndex = 8;
            // 
            // btnSaveEdit
            // 
            this.btnSaveEdit.Location = new System.Drawing.Point(120, 104);
            this.btnSaveEdit.Name = "btnSaveEdit";
            this.btnSaveEdit.Size = new System.Drawing.Size(90, 28);
            this.btnSaveEdit.TabIndex = 3;
            this.btnSaveEdit.Text = "ذخیره";
            this.btnSaveEdit.Click += new System.EventHandler(this.btnSaveEdit_Click);
            // 
            // btnCancelEdit
            // 
            this.btnCancelEdit.Location = new System.Drawing.Point(20, 104);
            this.btnCancelEdit.Name = "btnCancelEdit";
            this.btnCancelEdit.Size = new System.Drawing.Size(90, 28);
            this.btnCancelEdit.TabIndex = 4;
            this.btnCancelEdit.Text = "انصراف";
            this.btnCancelEdit.Click += new System.EventHandler(this.btnCancelEdit_Click);
            // 
            // FmSalesContract
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1019, 651);
            this.Controls.Add(this.panelEdit);
            this.Controls.SetChildIndex(this.panelEdit, 1);
            this.Name = "FmSalesContract";
            this.Text = "قراردادهای فروش";
            this.Load += new System.EventHandler(this.FmSalesContract_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DBGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelTops)).EndInit();
            this.panelTops.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelEdit)).EndInit();
            this.panelEdit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.EditsNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditsNumberInternal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditsDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DBCustomer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditPrepaid.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cBoxInActive.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraEditors.PanelControl panelEdit;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit EditsNumber;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit EditsNumberInternal;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit EditsDescription;
        private DevExpress.XtraEditors.SimpleButton btnSaveEdit;
        private DevExpress.XtraEditors.SimpleButton btnCancelEdit;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LookUpEdit DBCustomer;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit EditPrice;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit EditPrepaid;
        private DevExpress.XtraEditors.CheckEdit cBoxInActive;
    }
}
