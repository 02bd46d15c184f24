namespace alrato.DeskTop.eFactor
{
    partial class fmShowMessageError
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.DBGrid = new DevExpress.XtraGrid.GridControl();
            this.bs = new System.Windows.Forms.BindingSource(this.components);
            this.GridViewData = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.iRowNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colsNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coliRow = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colsField = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colsMessage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.PanelBtns = new DevExpress.XtraEditors.PanelControl();
            this.btnShowFactor = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.DBGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelBtns)).BeginInit();
            this.PanelBtns.SuspendLayout();
            this.SuspendLayout();
            // 
            // DBGrid
            // 
            this.DBGrid.DataSource = this.bs;
            this.DBGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DBGrid.Font = new System.Drawing.Font("Tahoma", 12F);
            this.DBGrid.Location = new System.Drawing.Point(0, 0);
            this.DBGrid.MainView = this.GridViewData;
            this.DBGrid.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.DBGrid.Name = "DBGrid";
            this.DBGrid.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.DBGrid.Size = new System.Drawing.Size(900, 400);
            this.DBGrid.TabIndex = 0;
            this.DBGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.GridViewData});
            // 
            // GridViewData
            // 
            this.GridViewData.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.GridViewData.Appearance.HeaderPanel.Options.UseFont = true;
            this.GridViewData.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.GridViewData.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.GridViewData.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.iRowNumber,
            this.colsNumber,
            this.coliRow,
            this.colsField,
            this.colsMessage});
            this.GridViewData.GridControl = this.DBGrid;
            this.GridViewData.Name = "GridViewData";
            this.GridViewData.OptionsBehavior.Editable = false;
            this.GridViewData.OptionsBehavior.ReadOnly = true;
            this.GridViewData.OptionsView.ColumnAutoWidth = false;
            this.GridViewData.DoubleClick += new System.EventHandler(this.GridViewData_DoubleClick);
            // 
            // iRowNumber
            // 
            this.iRowNumber.Caption = "ردیف";
            this.iRowNumber.Name = "iRowNumber";
            this.iRowNumber.UnboundDataType = typeof(int);
            this.iRowNumber.Visible = true;
            this.iRowNumber.VisibleIndex = 0;
            this.iRowNumber.Width = 50;
            // 
            // colsNumber
            // 
            this.colsNumber.Caption = "شماره فاکتور";
            this.colsNumber.FieldName = "sNumber";
            this.colsNumber.Name = "colsNumber";
            this.colsNumber.Visible = true;
            this.colsNumber.VisibleIndex = 1;
            this.colsNumber.Width = 120;
            // 
            // coliRow
            // 
            this.coliRow.Caption = "ردیف فاکتور / فایل";
            this.coliRow.FieldName = "iRow";
            this.coliRow.Name = "coliRow";
            this.coliRow.Visible = true;
            this.coliRow.VisibleIndex = 2;
            this.coliRow.Width = 110;
            // 
            // colsField
            // 
            this.colsField.Caption = "فیلد";
            this.colsField.FieldName = "sField";
            this.colsField.Name = "colsField";
            this.colsField.Visible = true;
            this.colsField.VisibleIndex = 3;
            this.colsField.Width = 120;
            // 
            // colsMessage
            // 
            this.colsMessage.Caption = "پیام";
            this.colsMessage.FieldName = "sMessage";
            this.colsMessage.Name = "colsMessage";
            this.colsMessage.Visible = true;
            this.colsMessage.VisibleIndex = 4;
            this.colsMessage.Width = 480;
            // 
            // PanelBtns
            // 
            this.PanelBtns.Controls.Add(this.btnShowFactor);
            this.PanelBtns.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelBtns.Location = new System.Drawing.Point(0, 400);
            this.PanelBtns.Name = "PanelBtns";
            this.PanelBtns.Size = new System.Drawing.Size(900, 40);
            this.PanelBtns.TabIndex = 1;
            // 
            // btnShowFactor
            // 
            this.btnShowFactor.Appearance.Options.UseFont = true;
            this.btnShowFactor.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnShowFactor.Name = "btnShowFactor";
            this.btnShowFactor.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.btnShowFactor.Size = new System.Drawing.Size(130, 36);
            this.btnShowFactor.TabIndex = 0;
            this.btnShowFactor.Text = "نمایش فاکتور";
            this.btnShowFactor.Click += new System.EventHandler(this.btnShowFactor_Click);
            // 
            // fmShowMessageError
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 440);
            this.Controls.Add(this.DBGrid);
            this.Controls.Add(this.PanelBtns);
            this.KeyPreview = true;
            this.Name = "fmShowMessageError";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.fmShowMessageError_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fmShowMessageError_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.DBGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelBtns)).EndInit();
            this.PanelBtns.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DevExpress.XtraGrid.GridControl DBGrid;
        private System.Windows.Forms.BindingSource bs;
        private DevExpress.XtraGrid.Views.Grid.GridView GridViewData;
        private DevExpress.XtraGrid.Columns.GridColumn iRowNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colsNumber;
        private DevExpress.XtraGrid.Columns.GridColumn coliRow;
        private DevExpress.XtraGrid.Columns.GridColumn colsField;
        private DevExpress.XtraGrid.Columns.GridColumn colsMessage;
        private DevExpress.XtraEditors.PanelControl PanelBtns;
        private DevExpress.XtraEditors.SimpleButton btnShowFactor;
    }
}
