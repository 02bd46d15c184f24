namespace alrato.DeskTop.eFactor
{
    partial class fmMessagesUser
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton btnRead;
        private DevExpress.XtraEditors.MemoEdit memoMessage;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;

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
            this.btnRead = new DevExpress.XtraEditors.SimpleButton();
            this.memoMessage = new DevExpress.XtraEditors.MemoEdit();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelTops)).BeginInit();
            this.panelTops.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DBGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoMessage.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.btnRead);
            this.panelControl1.Size = new System.Drawing.Size(600, 42);
            this.btnInsert.Visible = false;
            this.btnEdit.Visible = false;
            this.btnDel.Visible = false;
            this.btnReload.Visible = false;
            this.BtnExcel.Visible = false;
            // 
            // btnRead
            // 
            this.btnRead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRead.Name = "btnRead";
            this.btnRead.Text = "خوانده شد";
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // panelTops
            // 
            this.panelTops.Controls.Add(this.memoMessage);
            this.panelTops.Size = new System.Drawing.Size(600, 150);
            // 
            // memoMessage
            // 
            this.memoMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoMessage.Name = "memoMessage";
            this.memoMessage.Properties.ReadOnly = true;
            // 
            // GridViewData
            // 
            this.GridViewData.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.gridColumn1, this.gridColumn2 });
            this.GridViewData.OptionsBehavior.AutoPopulateColumns = false;
            this.GridViewData.OptionsBehavior.Editable = false;
            this.GridViewData.OptionsBehavior.ReadOnly = true;
            this.GridViewData.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.GridViewData_CustomColumnDisplayText);
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "تاریخ";
            this.gridColumn1.DisplayFormat.FormatString = "iDate";
            this.gridColumn1.FieldName = "iDate";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 100;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "عنوان";
            this.gridColumn2.FieldName = "sTitle";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 440;
            // 
            // fmMessagesUser
            // 
            this.ClientSize = new System.Drawing.Size(600, 420);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fmMessagesUser";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "پیام ها";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelTops)).EndInit();
            this.panelTops.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DBGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoMessage.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
