/*
 * Dialog that edits the contact person and phone of one company through a cFinancialCompany
 * object. Load shows the company name read-only, along with the current contact values, all taken
 * from the row passed in through drCurr. Save copies the trimmed text into obData's CPerson and
 * CPersonTel, then calls UpdateData with TypeCall, the constant 1 and Sn. The form builds its own
 * controls in InitializeComponent and disposes its components container in Dispose.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using alrato.DeskTop.eFactor.BaseForm;
using alrato.DeskTop.Global;

namespace alrato.DeskTop.eFactor
{
    /// <summary>
    /// A company's contact for its fees (UserFinancialUpdate, iType 1); the caller sets TypeCall,
    /// Sn (the company) and drCurr (its row).
    /// </summary>
    public class FmFinancialUpdate : FmDataUpdate
    {
        private System.Data.DataRowView _drCurr;
        private cFinancialCompany obData;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit EditsNameCompany;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit textBoxCPerson;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit textBoxCPersonTel;
        /// <summary>
        /// drCurr has a setter only and is hidden from designer serialization. It must be set
        /// before the form loads, because Load reads it with no null check.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DataRowView drCurr
        {
            set { _drCurr = value; }
        }
        private System.ComponentModel.IContainer components = null;
        public FmFinancialUpdate(cFinancialCompany oData)
        {
            InitializeComponent();
            obData = oData;
        }

        private void FmFinancialUpdate_Load(object sender, EventArgs e)
        {
            EditsNameCompany.Text = _drCurr["sNameCompany"].ToString();
            textBoxCPerson.Text = _drCurr["CPerson"].ToString();
            textBoxCPersonTel.Text = _drCurr["CPersonTel"].ToString();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The contact values go into obData's properties before UpdateData is called, since
            // that call takes only the call type, 1 and Sn.
            obData.CPerson = textBoxCPerson.Text.Trim();
            obData.CPersonTel = textBoxCPersonTel.Text.Trim();
            obData.UpdateData(TypeCall, 1, Sn);
            // Any answer other than Cancel to the message falls through and closes the form with
            // OK.
            if (obData.ErrorNumber != 0)
            {
                if (cDevMessageBox.Show(0, obData.ErrorNumber, obData.ErrorMessage, obData.ErrorMessageBase, string.Empty, false) == DialogResult.Cancel)
                {
                    // Controls looks up a direct child of the form by name. Focus moves there and
                    // the dialog stays open.
                    this.ActiveControl = this.Controls[obData.ActiveControl];
                    return;
                }
            }
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void btnClose_Click(object sender, EventArgs e) { Close(); }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates three label-and-editor pairs. The company name box is read-only and out of the
        /// tab order, so only the contact and phone can be changed. panelControl1, btnSave and
        /// btnClose are inherited from FmDataUpdate. Here they only get their position and click
        /// handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.EditsNameCompany = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.textBoxCPerson = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.textBoxCPersonTel = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EditsNameCompany.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxCPerson.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxCPersonTel.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Location = new System.Drawing.Point(0, 110);
            this.panelControl1.Size = new System.Drawing.Size(459, 40);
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
            this.labelControl1.Location = new System.Drawing.Point(350, 14);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(90, 13);
            this.labelControl1.Text = "نام شرکت :";
            // 
            // EditsNameCompany
            // 
            this.EditsNameCompany.Location = new System.Drawing.Point(20, 10);
            this.EditsNameCompany.Name = "EditsNameCompany";
            this.EditsNameCompany.Properties.ReadOnly = true;
            this.EditsNameCompany.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.EditsNameCompany.Size = new System.Drawing.Size(320, 22);
            this.EditsNameCompany.TabStop = false;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(350, 46);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(90, 13);
            this.labelControl2.Text = "رابط :";
            // 
            // textBoxCPerson
            // 
            this.textBoxCPerson.Location = new System.Drawing.Point(20, 42);
            this.textBoxCPerson.Name = "textBoxCPerson";
            this.textBoxCPerson.Properties.MaxLength = 100;
            this.textBoxCPerson.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.textBoxCPerson.Size = new System.Drawing.Size(320, 22);
            this.textBoxCPerson.TabIndex = 0;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(350, 78);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(90, 13);
            this.labelControl3.Text = "شماره تماس :";
            // 
            // textBoxCPersonTel
            // 
            this.textBoxCPersonTel.Location = new System.Drawing.Point(20, 74);
            this.textBoxCPersonTel.Name = "textBoxCPersonTel";
            this.textBoxCPersonTel.Properties.MaxLength = 50;
            this.textBoxCPersonTel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBoxCPersonTel.Size = new System.Drawing.Size(200, 22);
            this.textBoxCPersonTel.TabIndex = 1;
            // 
            // FmFinancialUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(459, 150);
            this.Controls.Add(this.textBoxCPersonTel);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.textBoxCPerson);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.EditsNameCompany);
            this.Controls.Add(this.labelControl1);
            this.Name = "FmFinancialUpdate";
            this.Text = "مالی شرکت";
            this.Load += new System.EventHandler(this.FmFinancialUpdate_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.EditsNameCompany.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxCPerson.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxCPersonTel.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
