namespace alrato.DeskTop.eFactor
{
    partial class fmSetting
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.TextEdit EditNationalID;
        private DevExpress.XtraEditors.LabelControl labelNationalID;
        private DevExpress.XtraEditors.TextEdit EditEconomicCode;
        private DevExpress.XtraEditors.LabelControl labelEconomicCode;
        private DevExpress.XtraEditors.TextEdit EditRegistrationNumber;
        private DevExpress.XtraEditors.LabelControl labelRegistrationNumber;
        private DevExpress.XtraEditors.TextEdit EditPostalCode;
        private DevExpress.XtraEditors.LabelControl labelPostalCode;
        private DevExpress.XtraEditors.TextEdit EditAddress;
        private DevExpress.XtraEditors.LabelControl labelAddress;
        private DevExpress.XtraEditors.TextEdit EditTel;
        private DevExpress.XtraEditors.LabelControl labelTel;
        private DevExpress.XtraEditors.TextEdit EditIDTax;
        private DevExpress.XtraEditors.LabelControl labelIDTax;
        private DevExpress.XtraEditors.MemoEdit EditPrivateKey;
        private DevExpress.XtraEditors.LabelControl labelPrivateKey;
        private DevExpress.XtraEditors.TextEdit EditAddressServer;
        private DevExpress.XtraEditors.LabelControl labelAddressServer;
        private DevExpress.XtraEditors.TextEdit EditDataBaseName;
        private DevExpress.XtraEditors.LabelControl labelDataBaseName;
        private DevExpress.XtraEditors.TextEdit EditUserName;
        private DevExpress.XtraEditors.LabelControl labelUserName;
        private DevExpress.XtraEditors.TextEdit EditUserPassword;
        private DevExpress.XtraEditors.LabelControl labelUserPassword;
        private DevExpress.XtraEditors.TextEdit EditsNameSubSystem;
        private DevExpress.XtraEditors.LabelControl labelsNameSubSystem;
        private DevExpress.XtraEditors.TextEdit EditsNameView;
        private DevExpress.XtraEditors.LabelControl labelsNameView;
        private DevExpress.XtraEditors.TextEdit EditProcedureName;
        private DevExpress.XtraEditors.LabelControl labelProcedureName;
        private DevExpress.XtraEditors.CheckEdit cBoxEntityOtherTaxEnable;
        private DevExpress.XtraEditors.CheckEdit cBoxEntityOtherLegalEnabled;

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
            this.EditNationalID = new DevExpress.XtraEditors.TextEdit();
            this.labelNationalID = new DevExpress.XtraEditors.LabelControl();
            this.EditEconomicCode = new DevExpress.XtraEditors.TextEdit();
            this.labelEconomicCode = new DevExpress.XtraEditors.LabelControl();
            this.EditRegistrationNumber = new DevExpress.XtraEditors.TextEdit();
            this.labelRegistrationNumber = new DevExpress.XtraEditors.LabelControl();
            this.EditPostalCode = new DevExpress.XtraEditors.TextEdit();
            this.labelPostalCode = new DevExpress.XtraEditors.LabelControl();
            this.EditAddress = new DevExpress.XtraEditors.TextEdit();
            this.labelAddress = new DevExpress.XtraEditors.LabelControl();
            this.EditTel = new DevExpress.XtraEditors.TextEdit();
            this.labelTel = new DevExpress.XtraEditors.LabelControl();
            this.EditIDTax = new DevExpress.XtraEditors.TextEdit();
            this.labelIDTax = new DevExpress.XtraEditors.LabelControl();
            this.EditPrivateKey = new DevExpress.XtraEditors.MemoEdit();
            this.labelPrivateKey = new DevExpress.XtraEditors.LabelControl();
            this.EditAddressServer = new DevExpress.XtraEditors.TextEdit();
            this.labelAddressServer = new DevExpress.XtraEditors.LabelControl();
            this.EditDataBaseName = new DevExpress.XtraEditors.TextEdit();
            this.labelDataBaseName = new DevExpress.XtraEditors.LabelControl();
            this.EditUserName = new DevExpress.XtraEditors.TextEdit();
            this.labelUserName = new DevExpress.XtraEditors.LabelControl();
            this.EditUserPassword = new DevExpress.XtraEditors.TextEdit();
            this.labelUserPassword = new DevExpress.XtraEditors.LabelControl();
            this.EditsNameSubSystem = new DevExpress.XtraEditors.TextEdit();
            this.labelsNameSubSystem = new DevExpress.XtraEditors.LabelControl();
            this.EditsNameView = new DevExpress.XtraEditors.TextEdit();
            this.labelsNameView = new DevExpress.XtraEditors.LabelControl();
            this.EditProcedureName = new DevExpress.XtraEditors.TextEdit();
            this.labelProcedureName = new DevExpress.XtraEditors.LabelControl();
            this.cBoxEntityOtherTaxEnable = new DevExpress.XtraEditors.CheckEdit();
            this.cBoxEntityOtherLegalEnabled = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Size = new System.Drawing.Size(560, 38);
            // 
            // btnSave
            // 
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // EditNationalID
            // 
            this.labelNationalID.Location = new System.Drawing.Point(380, 18);
            this.labelNationalID.Name = "labelNationalID";
            this.labelNationalID.Text = "شناسه ملی :";
            this.EditNationalID.Location = new System.Drawing.Point(20, 14);
            this.EditNationalID.Name = "EditNationalID";
            this.EditNationalID.Size = new System.Drawing.Size(350, 24);
            this.EditNationalID.TabIndex = 0;
            this.Controls.Add(this.labelNationalID);
            this.Controls.Add(this.EditNationalID);
            // 
            // EditEconomicCode
            // 
            this.labelEconomicCode.Location = new System.Drawing.Point(380, 50);
            this.labelEconomicCode.Name = "labelEconomicCode";
            this.labelEconomicCode.Text = "کد اقتصادی :";
            this.EditEconomicCode.Location = new System.Drawing.Point(20, 46);
            this.EditEconomicCode.Name = "EditEconomicCode";
            this.EditEconomicCode.Size = new System.Drawing.Size(350, 24);
            this.EditEconomicCode.TabIndex = 1;
            this.Controls.Add(this.labelEconomicCode);
            this.Controls.Add(this.EditEconomicCode);
            // 
            // EditRegistrationNumber
            // 
            this.labelRegistrationNumber.Location = new System.Drawing.Point(380, 82);
            this.labelRegistrationNumber.Name = "labelRegistrationNumber";
            this.labelRegistrationNumber.Text = "شماره ثبت :";
            this.EditRegistrationNumber.Location = new System.Drawing.Point(20, 78);
            this.EditRegistrationNumber.Name = "EditRegistrationNumber";
            this.EditRegistrationNumber.Size = new System.Drawing.Size(350, 24);
            this.EditRegistrationNumber.TabIndex = 2;
            this.Controls.Add(this.labelRegistrationNumber);
            this.Controls.Add(this.EditRegistrationNumber);
            // 
            // EditPostalCode
            // 
            this.labelPostalCode.Location = new System.Drawing.Point(380, 114);
            this.labelPostalCode.Name = "labelPostalCode";
            this.labelPostalCode.Text = "کد پستی :";
            this.EditPostalCode.Location = new System.Drawing.Point(20, 110);
            this.EditPostalCode.Name = "EditPostalCode";
            this.EditPostalCode.Size = new System.Drawing.Size(350, 24);
            this.EditPostalCode.TabIndex = 3;
            this.Controls.Add(this.labelPostalCode);
            this.Controls.Add(this.EditPostalCode);
            // 
            // EditAddress
            // 
            this.labelAddress.Location = new System.Drawing.Point(380, 146);
            this.labelAddress.Name = "labelAddress";
            this.labelAddress.Text = "نشانی :";
            this.EditAddress.Location = new System.Drawing.Point(20, 142);
            this.EditAddress.Name = "EditAddress";
            this.EditAddress.Size = new System.Drawing.Size(350, 24);
            this.EditAddress.TabIndex = 4;
            this.Controls.Add(this.labelAddress);
            this.Controls.Add(this.EditAddress);
            // 
            // EditTel
            // 
            this.labelTel.Location = new System.Drawing.Point(380, 178);
            this.labelTel.Name = "labelTel";
            this.labelTel.Text = "تلفن :";
            this.EditTel.Location = new System.Drawing.Point(20, 174);
            this.EditTel.Name = "EditTel";
            this.EditTel.Size = new System.Drawing.Size(350, 24);
            this.EditTel.TabIndex = 5;
            this.Controls.Add(this.labelTel);
            this.Controls.Add(this.EditTel);
            // 
            // EditIDTax
            // 
            this.labelIDTax.Location = new System.Drawing.Point(380, 210);
            this.labelIDTax.Name = "labelIDTax";
            this.labelIDTax.Text = "شناسه یکتای حافظه مالیاتی :";
            this.EditIDTax.Location = new System.Drawing.Point(20, 206);
            this.EditIDTax.Name = "EditIDTax";
            this.EditIDTax.Size = new System.Drawing.Size(350, 24);
            this.EditIDTax.TabIndex = 6;
            this.Controls.Add(this.labelIDTax);
            this.Controls.Add(this.EditIDTax);
            // 
            // EditPrivateKey
            // 
            this.labelPrivateKey.Location = new System.Drawing.Point(380, 242);
            this.labelPrivateKey.Name = "labelPrivateKey";
            this.labelPrivateKey.Text = "کلید خصوصی :";
            this.EditPrivateKey.Location = new System.Drawing.Point(20, 238);
            this.EditPrivateKey.Name = "EditPrivateKey";
            this.EditPrivateKey.Size = new System.Drawing.Size(350, 60);
            this.EditPrivateKey.TabIndex = 7;
            this.Controls.Add(this.labelPrivateKey);
            this.Controls.Add(this.EditPrivateKey);
            // 
            // EditAddressServer
            // 
            this.labelAddressServer.Location = new System.Drawing.Point(380, 310);
            this.labelAddressServer.Name = "labelAddressServer";
            this.labelAddressServer.Text = "سرور سیستم جانبی :";
            this.EditAddressServer.Location = new System.Drawing.Point(20, 306);
            this.EditAddressServer.Name = "EditAddressServer";
            this.EditAddressServer.Size = new System.Drawing.Size(350, 24);
            this.EditAddressServer.TabIndex = 8;
            this.Controls.Add(this.labelAddressServer);
            this.Controls.Add(this.EditAddressServer);
            // 
            // EditDataBaseName
            // 
            this.labelDataBaseName.Location = new System.Drawing.Point(380, 342);
            this.labelDataBaseName.Name = "labelDataBaseName";
            this.labelDataBaseName.Text = "نام پایگاه داده :";
            this.EditDataBaseName.Location = new System.Drawing.Point(20, 338);
            this.EditDataBaseName.Name = "EditDataBaseName";
            this.EditDataBaseName.Size = new System.Drawing.Size(350, 24);
            this.EditDataBaseName.TabIndex = 9;
            this.Controls.Add(this.labelDataBaseName);
            this.Controls.Add(this.EditDataBaseName);
            // 
            // EditUserName
            // 
            this.labelUserName.Location = new System.Drawing.Point(380, 374);
            this.labelUserName.Name = "labelUserName";
            this.labelUserName.Text = "نام کاربری پایگاه داده :";
            this.EditUserName.Location = new System.Drawing.Point(20, 370);
            this.EditUserName.Name = "EditUserName";
            this.EditUserName.Size = new System.Drawing.Size(350, 24);
            this.EditUserName.TabIndex = 10;
            this.Controls.Add(this.labelUserName);
            this.Controls.Add(this.EditUserName);
            // 
            // EditUserPassword
            // 
            this.labelUserPassword.Location = new System.Drawing.Point(380, 406);
            this.labelUserPassword.Name = "labelUserPassword";
            this.labelUserPassword.Text = "گذرواژه پایگاه داده :";
            this.EditUserPassword.Location = new System.Drawing.Point(20, 402);
            this.EditUserPassword.Name = "EditUserPassword";
            this.EditUserPassword.Size = new System.Drawing.Size(350, 24);
            this.EditUserPassword.TabIndex = 11;
            this.Controls.Add(this.labelUserPassword);
            this.Controls.Add(this.EditUserPassword);
            // 
            // EditsNameSubSystem
            // 
            this.labelsNameSubSystem.Location = new System.Drawing.Point(380, 438);
            this.labelsNameSubSystem.Name = "labelsNameSubSystem";
            this.labelsNameSubSystem.Text = "نام سیستم جانبی :";
            this.EditsNameSubSystem.Location = new System.Drawing.Point(20, 434);
            this.EditsNameSubSystem.Name = "EditsNameSubSystem";
            this.EditsNameSubSystem.Size = new System.Drawing.Size(350, 24);
            this.EditsNameSubSystem.TabIndex = 12;
            this.Controls.Add(this.labelsNameSubSystem);
            this.Controls.Add(this.EditsNameSubSystem);
            // 
            // EditsNameView
            // 
            this.labelsNameView.Location = new System.Drawing.Point(380, 470);
            this.labelsNameView.Name = "labelsNameView";
            this.labelsNameView.Text = "نام view فاکتورها :";
            this.EditsNameView.Location = new System.Drawing.Point(20, 466);
            this.EditsNameView.Name = "EditsNameView";
            this.EditsNameView.Size = new System.Drawing.Size(350, 24);
            this.EditsNameView.TabIndex = 13;
            this.Controls.Add(this.labelsNameView);
            this.Controls.Add(this.EditsNameView);
            // 
            // EditProcedureName
            // 
            this.labelProcedureName.Location = new System.Drawing.Point(380, 502);
            this.labelProcedureName.Name = "labelProcedureName";
            this.labelProcedureName.Text = "نام procedure :";
            this.EditProcedureName.Location = new System.Drawing.Point(20, 498);
            this.EditProcedureName.Name = "EditProcedureName";
            this.EditProcedureName.Size = new System.Drawing.Size(350, 24);
            this.EditProcedureName.TabIndex = 14;
            this.Controls.Add(this.labelProcedureName);
            this.Controls.Add(this.EditProcedureName);
            // 
            // cBoxEntityOtherTaxEnable
            // 
            this.cBoxEntityOtherTaxEnable.Location = new System.Drawing.Point(20, 530);
            this.cBoxEntityOtherTaxEnable.Name = "cBoxEntityOtherTaxEnable";
            this.cBoxEntityOtherTaxEnable.Properties.Caption = "سایر مالیات و عوارض کالا فعال باشد";
            this.cBoxEntityOtherTaxEnable.Size = new System.Drawing.Size(350, 24);
            this.cBoxEntityOtherTaxEnable.TabIndex = 15;
            this.cBoxEntityOtherTaxEnable.Tag = "EntityOtherTaxEnable";
            this.Controls.Add(this.cBoxEntityOtherTaxEnable);
            // 
            // cBoxEntityOtherLegalEnabled
            // 
            this.cBoxEntityOtherLegalEnabled.Location = new System.Drawing.Point(20, 562);
            this.cBoxEntityOtherLegalEnabled.Name = "cBoxEntityOtherLegalEnabled";
            this.cBoxEntityOtherLegalEnabled.Properties.Caption = "سایر وجوه قانونی کالا فعال باشد";
            this.cBoxEntityOtherLegalEnabled.Size = new System.Drawing.Size(350, 24);
            this.cBoxEntityOtherLegalEnabled.TabIndex = 16;
            this.cBoxEntityOtherLegalEnabled.Tag = "EntityOtherLegalEnabled";
            this.Controls.Add(this.cBoxEntityOtherLegalEnabled);
            // 
            // fmSetting
            // 
            this.ClientSize = new System.Drawing.Size(560, 640);
            this.Name = "fmSetting";
            this.Text = "تنظیمات سامانه";
            this.Load += new System.EventHandler(this.fmSetting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
