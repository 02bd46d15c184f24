namespace alrato.DeskTop.eFactor
{
    partial class FmCityUpdate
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
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.DBProvince = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.textBoxsCode = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.textBoxsName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.textBoxsCodeBillOfLading = new DevExpress.XtraEditors.TextEdit();
            this.cBoxNear = new DevExpress.XtraEditors.CheckEdit();
            this.textBoxsNameNear = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DBProvince.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxsCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxsName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxsCodeBillOfLading.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cBoxNear.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxsNameNear.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Location = new System.Drawing.Point(0, 200);
            this.panelControl1.Size = new System.Drawing.Size(426, 40);
            // 
            // btnSave
            // 
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(330, 16);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(80, 18);
            this.labelControl1.Text = "استان :";
            // 
            // DBProvince
            // 
            this.DBProvince.Location = new System.Drawing.Point(20, 12);
            this.DBProvince.Name = "DBProvince";
            this.DBProvince.Properties.NullText = "";
            this.DBProvince.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.DBProvince.Size = new System.Drawing.Size(300, 22);
            this.DBProvince.TabIndex = 0;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(330, 48);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(80, 18);
            this.labelControl2.Text = "کد :";
            // 
            // textBoxsCode
            // 
            this.textBoxsCode.Location = new System.Drawing.Point(20, 44);
            this.textBoxsCode.Name = "textBoxsCode";
            this.textBoxsCode.Properties.MaxLength = 10;
            this.textBoxsCode.Size = new System.Drawing.Size(300, 22);
            this.textBoxsCode.TabIndex = 1;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(330, 80);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(80, 18);
            this.labelControl3.Text = "* عنوان :";
            // 
            // textBoxsName
            // 
            this.textBoxsName.Location = new System.Drawing.Point(20, 76);
            this.textBoxsName.Name = "textBoxsName";
            this.textBoxsName.Properties.MaxLength = 100;
            this.textBoxsName.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.textBoxsName.Size = new System.Drawing.Size(300, 22);
            this.textBoxsName.TabIndex = 2;
            this.textBoxsName.TextChanged += new System.EventHandler(this.textBoxsName_TextChanged);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(330, 112);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(80, 18);
            this.labelControl4.Text = "کد در سامانه :";
            // 
            // textBoxsCodeBillOfLading
            // 
            this.textBoxsCodeBillOfLading.Location = new System.Drawing.Point(20, 108);
            this.textBoxsCodeBillOfLading.Name = "textBoxsCodeBillOfLading";
            this.textBoxsCodeBillOfLading.Properties.MaxLength = 20;
            this.textBoxsCodeBillOfLading.Size = new System.Drawing.Size(300, 22);
            this.textBoxsCodeBillOfLading.TabIndex = 3;
            // 
            // cBoxNear
            // 
            this.cBoxNear.Location = new System.Drawing.Point(230, 140);
            this.cBoxNear.Name = "cBoxNear";
            this.cBoxNear.Properties.Caption = "شهر نزدیک :";
            this.cBoxNear.Size = new System.Drawing.Size(180, 22);
            this.cBoxNear.TabIndex = 4;
            // 
            // textBoxsNameNear
            // 
            this.textBoxsNameNear.Location = new System.Drawing.Point(20, 140);
            this.textBoxsNameNear.Name = "textBoxsNameNear";
            this.textBoxsNameNear.Properties.MaxLength = 100;
            this.textBoxsNameNear.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.textBoxsNameNear.Size = new System.Drawing.Size(200, 22);
            this.textBoxsNameNear.TabIndex = 5;
            // 
            // FmCityUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(426, 240);
            this.Controls.Add(this.textBoxsNameNear);
            this.Controls.Add(this.cBoxNear);
            this.Controls.Add(this.textBoxsCodeBillOfLading);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.textBoxsName);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.textBoxsCode);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.DBProvince);
            this.Controls.Add(this.labelControl1);
            this.Name = "FmCityUpdate";
            this.Text = "شهر";
            this.Load += new System.EventHandler(this.FmCityUpdate_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DBProvince.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxsCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxsName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxsCodeBillOfLading.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cBoxNear.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxsNameNear.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LookUpEdit DBProvince;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit textBoxsCode;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit textBoxsName;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit textBoxsCodeBillOfLading;
        private DevExpress.XtraEditors.CheckEdit cBoxNear;
        private DevExpress.XtraEditors.TextEdit textBoxsNameNear;
    }
}
