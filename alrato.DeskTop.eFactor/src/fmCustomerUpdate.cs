/*
 * Provides a dialog that creates or edits one customer record, held in a cCustomer object that the
 * caller passes to the constructor. The constructor binds the customer-type and city lookups to
 * shared base-data tables. On load, when TypeCall is 2, the editors are filled from the
 * obData.dtTarget row whose Sn matches the form's Sn. Saving copies the trimmed editor values into
 * obData.mData and calls UpdateData. The form then closes with OK unless an error dialog is
 * cancelled. Saving is enabled only while the code and name fields hold text, and two helper
 * buttons fill the address fields from an inquiry form or pick a city from a lookup list.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using alrato.DeskTop.Global;
using alrato.DeskTop.eFactor.BaseForm;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using alrato.DeskTop.WindowsControls;

namespace alrato.DeskTop.eFactor
{
    /// <summary>
    /// فرم ایجاد یا بروز رسانی اطلاعات مشتری
    /// </summary>
    public class fmCustomerUpdate : FmDataUpdate
    {
        /// <summary>
        /// Shared with the caller: Load reads dtTarget, Save fills mData, and UpdateData reports
        /// ErrorNumber, error messages, ActiveControl and the resulting Sn through it.
        /// </summary>
        private cCustomer obData;
        private LabelControl lblCode;
        private TextEdit textBoxsCode;
        private LabelControl lblName;
        private LabelControl lblFamily;
        private TextEdit textBoxsName;
        private LabelControl lblShenase;
        private LabelControl lblEconomic;
        private LabelControl lblPhone;
        private LabelControl lblMobile;
        private LabelControl lblAddress;
        private LabelControl lblPostCode;
        private TextEdit textBoxsFamily;
        private TextEdit textBoxTel;
        private TextEdit textBoxMobile;
        private MemoEdit textBoxsAddress;
        private TextEdit textBoxPostalCode;
        private LookUpEdit DBType;
        private LabelControl lblType;
        private CheckEdit cBoxTax;
        private PanelControl pnlLabels;
        private PanelControl pnlControls;
        private PanelControl panelCity;
        private LabelControl lblTaxFree;
        private SimpleButton btnGetData;
        private TextEdit EditsCodeBranch;
        private LabelControl labelControl1;
        private LabelControl labelCity;
        protected PanelControl panelTops;
        private LookUpEdit DBCity;
        private SimpleButton btn_OpenCustomer;
        protected PanelControl panelEc;
        private TextEdit textBoxEconomicCode;
        private LabelControl labelEcCount;
        protected PanelControl panelControl2;
        private LabelControl labelNC;
        private TextEdit textBoxNationalCode;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// سازنده فرم
        /// </summary>
        /// <param name="oData">اشاره گر به کلاس مشتری</param>
        public fmCustomerUpdate(cCustomer oData) : base()
        {
            InitializeComponent();
            // Each lookup shows sName but stores the chosen row's Sn as EditValue; Save later
            // converts the type value to byte and the city value to Int16.
            DBType.Properties.DataSource = cVariable.dsBaseData.dtCustomerType;
            DBType.Properties.DisplayMember = "sName";
            DBType.Properties.ValueMember = "Sn";

            DBCity.Properties.DataSource = cVariable.dsBaseData.dtCitysTbl;
            DBCity.Properties.DisplayMember = "sName";
            DBCity.Properties.ValueMember = "Sn";
            // Assigned after InitializeComponent; Save dereferences obData unconditionally, so a
            // null argument fails only when saving.
            obData = oData;
        }

        private void SetBtn()
        {
            // Both fields must contain non-whitespace text; a name of "  " trims to empty and
            // disables saving. Called from the EditValueChanged handlers of the type, code and
            // name editors.
            btnSave.Enabled = textBoxsCode.Text.Trim() != string.Empty && textBoxsName.Text.Trim() != string.Empty;
        }
        private void fmCustomerUpdate_Load(object sender, EventArgs e)
        {
            // These defaults stay in place unless TypeCall is 2 and a matching row exists.
            DBType.ItemIndex = 0;
            DBCity.EditValue = null;
            if (TypeCall == 2)
            {
                // If no row has this Sn, the editors keep the defaults set above.
                DataRow r = obData.dtTarget.Select("Sn=" + Sn.ToString()).FirstOrDefault();
                if (r != null)
                {
                    DBType.EditValue = r["SnRefType"];
                    textBoxsCode.Text = r["sCode"].ToString();
                    textBoxsName.Text = r["sName"].ToString();
                    textBoxsFamily.Text = r["sFamily"].ToString();
                    textBoxNationalCode.Text = r["NationalCode"].ToString();
                    EditsCodeBranch.Text = r["sCodeBranch"].ToString();
                    textBoxEconomicCode.Text = r["EconomicCode"].ToString();
                    textBoxTel.Text = r["Tel"].ToString();
                    textBoxMobile.Text = r["Mobile"].ToString();
                    DBCity.EditValue = r["SnCity"];
                    textBoxsAddress.Text = r["sAddress"].ToString();
                    textBoxPostalCode.Text = r["PostalCode"].ToString();
                    // The unboxing cast needs the column value to be exactly a byte. Bit 0 drives
                    // the tax checkbox: 3 & 1 = 1 gives checked, 2 & 1 = 0 gives unchecked.
                    byte bs = (byte)r["iBitSetting"];
                    cBoxTax.Checked = (bs & 1) == 1;
                }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            obData.mData.Sn = Sn;
            obData.mData.SnRefType = Convert.ToByte(DBType.EditValue);
            obData.mData.sCode = textBoxsCode.Text.Trim();
            obData.mData.sName = textBoxsName.Text.Trim();
            obData.mData.sFamily = textBoxsFamily.Text.Trim();
            obData.mData.NationalCode = textBoxNationalCode.Text.Trim();
            obData.mData.sCodeBranch = EditsCodeBranch.Text.Trim();
            obData.mData.EconomicCode = textBoxEconomicCode.Text.Trim();
            obData.mData.Tel = textBoxTel.Text.Trim();
            obData.mData.Mobile = textBoxMobile.Text.Trim();
            // An empty city selection is stored as 0.
            obData.mData.SnCity = DBCity.EditValue == null ? (Int16)0 : Convert.ToInt16(DBCity.EditValue);
            obData.mData.sAddress = textBoxsAddress.Text.Trim();
            obData.mData.PostalCode = textBoxPostalCode.Text.Trim();
            // Only bit 0 is written: 1 when the customer is tax-exempt, otherwise 0.
            obData.mData.iBitSetting = (byte)(cBoxTax.Checked ? 1 : 0);

            // Receives the same TypeCall mode value that Load tests for 2.
            obData.UpdateData(TypeCall);
            // اگر خطایی رخ داد به کاربر اطلاع می دهیم
            if (obData.ErrorNumber != 0)
            {
                // Cancel keeps the form open and focuses the control that obData.ActiveControl
                // names. Any other answer falls through and closes the form with OK.
                if (cDevMessageBox.Show(0, obData.ErrorNumber, obData.ErrorMessage, obData.ErrorMessageBase, string.Empty, false) == DialogResult.Cancel)
                {
                    ActiveControl = Controls[obData.ActiveControl];
                    return;
                }
            }
            // The caller can read the key chosen by UpdateData through Sn; the shared
            // bReladCustomer flag is raised for other code to check.
            Sn = obData.Sn;
            cVariable.bReladCustomer = true;
            DialogResult = DialogResult.OK;
        }

        private void DBType_EditValueChanged(object sender, EventArgs e)
        {
            SetBtn();
        }

        private void textBoxsCode_EditValueChanged(object sender, EventArgs e)
        {
            SetBtn();
        }
        private void btnGetData_Click(object sender, EventArgs e)
        {
            // The inquiry form receives mode 2 and the current national code. On OK it overwrites
            // only the postal code and address.
            using (fmeInformation fm = new fmeInformation(2, textBoxNationalCode.Text))
            {
                if (fm.ShowDialog() == DialogResult.OK)
                {
                    textBoxPostalCode.Text = fm.CustomerData.PostalcodeTaxpayer;
                    textBoxsAddress.Text = fm.CustomerData.AddressTaxpayer;
                }
            }
        }

        private void textBoxNationalCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Shared KeyPress handler for the code, phone, mobile and postal-code editors. Each
            // typed character is replaced by whatever PressDigit returns.
            e.KeyChar = Cmn.cFunctions.PressDigit(e.KeyChar);
        }

        private void btn_OpenCustomer_Click(object sender, EventArgs e)
        {
            // Lists the city table with searching on sName; cancelling leaves the current city
            // unchanged.
            using (fmLookup fm = new fmLookup(cVariable.dsBaseData.dtCitysTbl, false, ""))
            {
                fm.SearchColumn = "sName";
                if (fm.ShowDialog() != DialogResult.OK)
                    return;
                DBCity.EditValue = fm.drSelect["Sn"];
            }
        }

        private void textBoxEconomicCode_TextChanged(object sender, EventArgs e)
        {
            // Shows the trimmed length, so " 123 " reports 3.
            labelEcCount.Text = "تعداد ارقام : " + textBoxEconomicCode.Text.Trim().Length.ToString();
        }

        private void textBoxNationalCode_TextChanged(object sender, EventArgs e)
        {
            labelNC.Text = "تعداد ارقام : " + textBoxNationalCode.Text.Trim().Length.ToString();
        }

        protected override void Dispose(bool disposing)
        {
            // components holds designer-created non-control resources; the base class still
            // disposes the controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Top-docked controls are laid out from the last added, so the last control added to each
        /// panel sits at the top. The label order in pnlLabels mirrors the editor order in
        /// pnlControls, row for row.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fmCustomerUpdate));
            lblCode = new LabelControl();
            textBoxsCode = new TextEdit();
            lblName = new LabelControl();
            lblFamily = new LabelControl();
            textBoxsName = new TextEdit();
            lblShenase = new LabelControl();
            lblEconomic = new LabelControl();
            lblPhone = new LabelControl();
            lblMobile = new LabelControl();
            lblAddress = new LabelControl();
            lblPostCode = new LabelControl();
            textBoxsFamily = new TextEdit();
            textBoxTel = new TextEdit();
            textBoxMobile = new TextEdit();
            textBoxsAddress = new MemoEdit();
            textBoxPostalCode = new TextEdit();
            DBType = new LookUpEdit();
            lblType = new LabelControl();
            cBoxTax = new CheckEdit();
            pnlLabels = new PanelControl();
            labelCity = new LabelControl();
            labelControl1 = new LabelControl();
            lblTaxFree = new LabelControl();
            pnlControls = new PanelControl();
            panelCity = new PanelControl();
            DBCity = new LookUpEdit();
            btn_OpenCustomer = new SimpleButton();
            panelEc = new PanelControl();
            textBoxEconomicCode = new TextEdit();
            labelEcCount = new LabelControl();
            EditsCodeBranch = new TextEdit();
            panelControl2 = new PanelControl();
            textBoxNationalCode = new TextEdit();
            labelNC = new LabelControl();
            btnGetData = new SimpleButton();
            ((System.ComponentModel.ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)textBoxsCode.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textBoxsName.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textBoxsFamily.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textBoxTel.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textBoxMobile.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textBoxsAddress.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textBoxPostalCode.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)DBType.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cBoxTax.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pnlLabels).BeginInit();
            pnlLabels.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pnlControls).BeginInit();
            pnlControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)panelCity).BeginInit();
            panelCity.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)DBCity.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelEc).BeginInit();
            panelEc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)textBoxEconomicCode.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)EditsCodeBranch.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControl2).BeginInit();
            panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)textBoxNationalCode.Properties).BeginInit();
            SuspendLayout();
            // 
            // panelControl1
            // 
            panelControl1.Controls.Add(btnGetData);
            panelControl1.Location = new Point(0, 641);
            panelControl1.Margin = new Padding(4, 3, 4, 3);
            panelControl1.Size = new Size(1078, 43);
            panelControl1.TabIndex = 13;
            panelControl1.Controls.SetChildIndex(btnClose, 0);
            panelControl1.Controls.SetChildIndex(btnGetData, 0);
            panelControl1.Controls.SetChildIndex(btnSave, 0);
            // 
            // btnSave
            // 
            btnSave.Appearance.Options.UseFont = true;
            btnSave.Appearance.Options.UseTextOptions = true;
            btnSave.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            btnSave.ImageOptions.Image = (Image)resources.GetObject("btnSave.ImageOptions.Image");
            btnSave.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            btnSave.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("btnSave.ImageOptions.SvgImage");
            btnSave.Location = new Point(60, 2);
            btnSave.Margin = new Padding(4, 3, 4, 3);
            btnSave.Size = new Size(766, 39);
            btnSave.TabIndex = 1;
            btnSave.Click += new EventHandler(btnSave_Click);
            // 
            // btnClose
            // 
            btnClose.Appearance.Options.UseFont = true;
            btnClose.Appearance.Options.UseTextOptions = true;
            btnClose.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            btnClose.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            btnClose.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("btnClose.ImageOptions.SvgImage");
            btnClose.Margin = new Padding(4, 3, 4, 3);
            btnClose.Size = new Size(58, 39);
            btnClose.TabIndex = 2;
            // 
            // lblCode
            // 
            lblCode.Appearance.Options.UseTextOptions = true;
            lblCode.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            lblCode.AutoSizeMode = LabelAutoSizeMode.None;
            lblCode.Dock = DockStyle.Top;
            lblCode.Location = new Point(0, 65);
            lblCode.Margin = new Padding(2);
            lblCode.Name = "lblCode";
            lblCode.Size = new Size(93, 32);
            lblCode.TabIndex = 89;
            lblCode.Text = "کد داخلی";
            // 
            // textBoxsCode
            // 
            textBoxsCode.Dock = DockStyle.Top;
            textBoxsCode.Location = new Point(0, 64);
            textBoxsCode.Margin = new Padding(2);
            textBoxsCode.Name = "textBoxsCode";
            textBoxsCode.Properties.AutoHeight = false;
            textBoxsCode.Size = new Size(985, 32);
            textBoxsCode.TabIndex = 2;
            textBoxsCode.ToolTip = "کد داخلی که در دفاتر به نام مشتری ثبت شده است";
            textBoxsCode.EditValueChanged += new EventHandler(textBoxsCode_EditValueChanged);
            textBoxsCode.KeyPress += new KeyPressEventHandler(textBoxNationalCode_KeyPress);
            // 
            // lblName
            // 
            lblName.Appearance.Options.UseTextOptions = true;
            lblName.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            lblName.AutoSizeMode = LabelAutoSizeMode.None;
            lblName.Dock = DockStyle.Top;
            lblName.Location = new Point(0, 97);
            lblName.Margin = new Padding(2);
            lblName.Name = "lblName";
            lblName.Size = new Size(93, 32);
            lblName.TabIndex = 90;
            lblName.Text = "نام مشتری";
            // 
            // lblFamily
            // 
            lblFamily.Appearance.Options.UseTextOptions = true;
            lblFamily.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            lblFamily.AutoSizeMode = LabelAutoSizeMode.None;
            lblFamily.Dock = DockStyle.Top;
            lblFamily.Location = new Point(0, 129);
            lblFamily.Margin = new Padding(2);
            lblFamily.Name = "lblFamily";
            lblFamily.Size = new Size(93, 32);
            lblFamily.TabIndex = 91;
            lblFamily.Text = "نام خانوادگی";
            // 
            // textBoxsName
            // 
            textBoxsName.Dock = DockStyle.Top;
            textBoxsName.Location = new Point(0, 96);
            textBoxsName.Margin = new Padding(2);
            textBoxsName.Name = "textBoxsName";
            textBoxsName.Properties.AutoHeight = false;
            textBoxsName.Size = new Size(985, 32);
            textBoxsName.TabIndex = 3;
            textBoxsName.ToolTip = "نام شرکت یا نام شخص";
            textBoxsName.EditValueChanged += new EventHandler(textBoxsCode_EditValueChanged);
            // 
            // lblShenase
            // 
            lblShenase.Appearance.Options.UseTextOptions = true;
            lblShenase.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            lblShenase.AutoSizeMode = LabelAutoSizeMode.None;
            lblShenase.Dock = DockStyle.Top;
            lblShenase.Location = new Point(0, 161);
            lblShenase.Margin = new Padding(2);
            lblShenase.Name = "lblShenase";
            lblShenase.Size = new Size(93, 32);
            lblShenase.TabIndex = 93;
            lblShenase.Text = "شناسه ملی";
            // 
            // lblEconomic
            // 
            lblEconomic.Appearance.Options.UseTextOptions = true;
            lblEconomic.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            lblEconomic.AutoSizeMode = LabelAutoSizeMode.None;
            lblEconomic.Dock = DockStyle.Top;
            lblEconomic.Location = new Point(0, 225);
            lblEconomic.Margin = new Padding(2);
            lblEconomic.Name = "lblEconomic";
            lblEconomic.Size = new Size(93, 32);
            lblEconomic.TabIndex = 94;
            lblEconomic.Text = "کد اقتصادی";
            // 
            // lblPhone
            // 
            lblPhone.Appearance.Options.UseTextOptions = true;
            lblPhone.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            lblPhone.AutoSizeMode = LabelAutoSizeMode.None;
            lblPhone.Dock = DockStyle.Top;
            lblPhone.Location = new Point(0, 257);
            lblPhone.Margin = new Padding(2);
            lblPhone.Name = "lblPhone";
            lblPhone.Size = new Size(93, 32);
            lblPhone.TabIndex = 95;
            lblPhone.Text = "شماره تلفن";
            // 
            // lblMobile
            // 
            lblMobile.Appearance.Options.UseTextOptions = true;
            lblMobile.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            lblMobile.AutoSizeMode = LabelAutoSizeMode.None;
            lblMobile.Dock = DockStyle.Top;
            lblMobile.Location = new Point(0, 289);
            lblMobile.Margin = new Padding(2);
            lblMobile.Name = "lblMobile";
            lblMobile.Size = new Size(93, 32);
            lblMobile.TabIndex = 96;
            lblMobile.Text = "شماره موبایل";
            // 
            // lblAddress
            // 
            lblAddress.Appearance.Options.UseTextOptions = true;
            lblAddress.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            lblAddress.AutoSizeMode = LabelAutoSizeMode.None;
            lblAddress.Dock = DockStyle.Top;
            lblAddress.Location = new Point(0, 385);
            lblAddress.Margin = new Padding(2);
            lblAddress.Name = "lblAddress";
            lblAddress.Size = new Size(93, 32);
            lblAddress.TabIndex = 97;
            lblAddress.Text = "آدرس پستی";
            // 
            // lblPostCode
            // 
            lblPostCode.Appearance.Options.UseTextOptions = true;
            lblPostCode.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            lblPostCode.AutoSizeMode = LabelAutoSizeMode.None;
            lblPostCode.Dock = DockStyle.Top;
            lblPostCode.Location = new Point(0, 321);
            lblPostCode.Margin = new Padding(2);
            lblPostCode.Name = "lblPostCode";
            lblPostCode.Size = new Size(93, 32);
            lblPostCode.TabIndex = 98;
            lblPostCode.Text = "کد پستی";
            // 
            // textBoxsFamily
            // 
            textBoxsFamily.Dock = DockStyle.Top;
            textBoxsFamily.Location = new Point(0, 128);
            textBoxsFamily.Margin = new Padding(2);
            textBoxsFamily.Name = "textBoxsFamily";
            textBoxsFamily.Properties.AutoHeight = false;
            textBoxsFamily.Size = new Size(985, 32);
            textBoxsFamily.TabIndex = 4;
            textBoxsFamily.ToolTip = "در صورت شخص حقیقی بودن پر شود";
            // 
            // textBoxTel
            // 
            textBoxTel.Dock = DockStyle.Top;
            textBoxTel.Location = new Point(0, 258);
            textBoxTel.Margin = new Padding(2);
            textBoxTel.Name = "textBoxTel";
            textBoxTel.Properties.AutoHeight = false;
            textBoxTel.Size = new Size(985, 32);
            textBoxTel.TabIndex = 8;
            textBoxTel.ToolTip = "شماره تلفن";
            textBoxTel.KeyPress += new KeyPressEventHandler(textBoxNationalCode_KeyPress);
            // 
            // textBoxMobile
            // 
            textBoxMobile.Dock = DockStyle.Top;
            textBoxMobile.Location = new Point(0, 290);
            textBoxMobile.Margin = new Padding(2);
            textBoxMobile.Name = "textBoxMobile";
            textBoxMobile.Properties.AutoHeight = false;
            textBoxMobile.Size = new Size(985, 32);
            textBoxMobile.TabIndex = 9;
            textBoxMobile.ToolTip = "شماره موبایل";
            textBoxMobile.KeyPress += new KeyPressEventHandler(textBoxNationalCode_KeyPress);
            // 
            // textBoxsAddress
            // 
            textBoxsAddress.Dock = DockStyle.Fill;
            textBoxsAddress.EditValue = "";
            textBoxsAddress.Location = new Point(0, 390);
            textBoxsAddress.Margin = new Padding(2);
            textBoxsAddress.Name = "textBoxsAddress";
            textBoxsAddress.RightToLeft = RightToLeft.Yes;
            textBoxsAddress.Size = new Size(985, 251);
            textBoxsAddress.TabIndex = 12;
            textBoxsAddress.ToolTip = "آدرس مشتری";
            // 
            // textBoxPostalCode
            // 
            textBoxPostalCode.Dock = DockStyle.Top;
            textBoxPostalCode.EditValue = "";
            textBoxPostalCode.Location = new Point(0, 322);
            textBoxPostalCode.Margin = new Padding(2);
            textBoxPostalCode.Name = "textBoxPostalCode";
            textBoxPostalCode.Properties.AutoHeight = false;
            textBoxPostalCode.Size = new Size(985, 32);
            textBoxPostalCode.TabIndex = 10;
            textBoxPostalCode.ToolTip = "کد پستی در اشخاص الزامی است";
            textBoxPostalCode.KeyPress += new KeyPressEventHandler(textBoxNationalCode_KeyPress);
            // 
            // DBType
            // 
            DBType.Dock = DockStyle.Top;
            DBType.EditValue = "همه\t";
            DBType.Location = new Point(0, 32);
            DBType.Margin = new Padding(4, 3, 4, 3);
            DBType.Name = "DBType";
            DBType.Properties.AutoHeight = false;
            DBType.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            DBType.Properties.Columns.AddRange(new LookUpColumnInfo[] { new LookUpColumnInfo("sName", "عنوان", 17, FormatType.None, "", true, HorzAlignment.Default, ColumnSortOrder.None, DefaultBoolean.Default) });
            DBType.Properties.NullText = "";
            DBType.Properties.PopupSizeable = false;
            DBType.Size = new Size(985, 32);
            DBType.TabIndex = 1;
            DBType.ToolTip = "نوع مشتری";
            DBType.EditValueChanged += new EventHandler(DBType_EditValueChanged);
            // 
            // lblType
            // 
            lblType.Appearance.Options.UseTextOptions = true;
            lblType.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            lblType.AutoSizeMode = LabelAutoSizeMode.None;
            lblType.Dock = DockStyle.Top;
            lblType.Location = new Point(0, 33);
            lblType.Margin = new Padding(2);
            lblType.Name = "lblType";
            lblType.Size = new Size(93, 32);
            lblType.TabIndex = 107;
            lblType.Text = "نوع مشتری";
            // 
            // cBoxTax
            // 
            cBoxTax.Dock = DockStyle.Top;
            cBoxTax.Location = new Point(0, 0);
            cBoxTax.Margin = new Padding(4, 3, 4, 3);
            cBoxTax.Name = "cBoxTax";
            cBoxTax.Properties.AutoHeight = false;
            cBoxTax.Properties.Caption = "مشتری معاف از مالیات می باشد";
            cBoxTax.Size = new Size(985, 32);
            cBoxTax.TabIndex = 0;
            cBoxTax.ToolTip = "در صورت معاف بودن مالیات ارزش افزوده در فاکتورهای ایشان نباید محاسبه شود";
            // 
            // pnlLabels
            // 
            pnlLabels.BorderStyle = BorderStyles.NoBorder;
            pnlLabels.Controls.Add(lblAddress);
            pnlLabels.Controls.Add(labelCity);
            pnlLabels.Controls.Add(lblPostCode);
            pnlLabels.Controls.Add(lblMobile);
            pnlLabels.Controls.Add(lblPhone);
            pnlLabels.Controls.Add(lblEconomic);
            pnlLabels.Controls.Add(labelControl1);
            pnlLabels.Controls.Add(lblShenase);
            pnlLabels.Controls.Add(lblFamily);
            pnlLabels.Controls.Add(lblName);
            pnlLabels.Controls.Add(lblCode);
            pnlLabels.Controls.Add(lblType);
            pnlLabels.Controls.Add(lblTaxFree);
            pnlLabels.Dock = DockStyle.Left;
            pnlLabels.Location = new Point(0, 0);
            pnlLabels.Margin = new Padding(4, 3, 4, 3);
            pnlLabels.Name = "pnlLabels";
            pnlLabels.Size = new Size(93, 641);
            pnlLabels.TabIndex = 111;
            // 
            // labelCity
            // 
            labelCity.Appearance.Options.UseTextOptions = true;
            labelCity.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            labelCity.AutoSizeMode = LabelAutoSizeMode.None;
            labelCity.Dock = DockStyle.Top;
            labelCity.Location = new Point(0, 353);
            labelCity.Margin = new Padding(2);
            labelCity.Name = "labelCity";
            labelCity.Size = new Size(93, 32);
            labelCity.TabIndex = 110;
            labelCity.Text = "شهر";
            // 
            // labelControl1
            // 
            labelControl1.Appearance.Options.UseTextOptions = true;
            labelControl1.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            labelControl1.AutoSizeMode = LabelAutoSizeMode.None;
            labelControl1.Dock = DockStyle.Top;
            labelControl1.Location = new Point(0, 193);
            labelControl1.Margin = new Padding(2);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new Size(93, 32);
            labelControl1.TabIndex = 109;
            labelControl1.Text = "کد شعبه";
            // 
            // lblTaxFree
            // 
            lblTaxFree.Appearance.Options.UseTextOptions = true;
            lblTaxFree.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            lblTaxFree.AutoSizeMode = LabelAutoSizeMode.None;
            lblTaxFree.Dock = DockStyle.Top;
            lblTaxFree.Location = new Point(0, 0);
            lblTaxFree.Margin = new Padding(2);
            lblTaxFree.Name = "lblTaxFree";
            lblTaxFree.Size = new Size(93, 33);
            lblTaxFree.TabIndex = 108;
            // 
            // pnlControls
            // 
            pnlControls.BorderStyle = BorderStyles.NoBorder;
            pnlControls.Controls.Add(textBoxsAddress);
            pnlControls.Controls.Add(panelCity);
            pnlControls.Controls.Add(textBoxPostalCode);
            pnlControls.Controls.Add(textBoxMobile);
            pnlControls.Controls.Add(textBoxTel);
            pnlControls.Controls.Add(panelEc);
            pnlControls.Controls.Add(EditsCodeBranch);
            pnlControls.Controls.Add(panelControl2);
            pnlControls.Controls.Add(textBoxsFamily);
            pnlControls.Controls.Add(textBoxsName);
            pnlControls.Controls.Add(textBoxsCode);
            pnlControls.Controls.Add(DBType);
            pnlControls.Controls.Add(cBoxTax);
            pnlControls.Dock = DockStyle.Fill;
            pnlControls.Location = new Point(93, 0);
            pnlControls.Margin = new Padding(4, 3, 4, 3);
            pnlControls.Name = "pnlControls";
            pnlControls.Size = new Size(985, 641);
            pnlControls.TabIndex = 112;
            // 
            // panelCity
            // 
            panelCity.Controls.Add(DBCity);
            panelCity.Controls.Add(btn_OpenCustomer);
            panelCity.Dock = DockStyle.Top;
            panelCity.Location = new Point(0, 354);
            panelCity.Name = "panelCity";
            panelCity.Size = new Size(985, 36);
            panelCity.TabIndex = 11;
            // 
            // DBCity
            // 
            DBCity.Dock = DockStyle.Fill;
            DBCity.EditValue = "همه\t";
            DBCity.Location = new Point(35, 2);
            DBCity.Margin = new Padding(4, 3, 4, 3);
            DBCity.Name = "DBCity";
            DBCity.Properties.AutoHeight = false;
            DBCity.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            DBCity.Properties.Columns.AddRange(new LookUpColumnInfo[] { new LookUpColumnInfo("sName", "عنوان", 17, FormatType.None, "", true, HorzAlignment.Default, ColumnSortOrder.None, DefaultBoolean.Default) });
            DBCity.Properties.NullText = "";
            DBCity.Properties.PopupSizeable = false;
            DBCity.Size = new Size(948, 32);
            DBCity.TabIndex = 0;
            DBCity.ToolTip = "نوع مشتری";
            // 
            // btn_OpenCustomer
            // 
            btn_OpenCustomer.Appearance.Options.UseFont = true;
            btn_OpenCustomer.Appearance.Options.UseTextOptions = true;
            btn_OpenCustomer.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            btn_OpenCustomer.Dock = DockStyle.Left;
            btn_OpenCustomer.ImageOptions.Image = (Image)resources.GetObject("btn_OpenCustomer.ImageOptions.Image");
            btn_OpenCustomer.ImageOptions.ImageToTextAlignment = ImageAlignToText.TopCenter;
            btn_OpenCustomer.ImageOptions.Location = ImageLocation.MiddleCenter;
            btn_OpenCustomer.Location = new Point(2, 2);
            btn_OpenCustomer.Margin = new Padding(4, 3, 4, 3);
            btn_OpenCustomer.Name = "btn_OpenCustomer";
            btn_OpenCustomer.PaintStyle = PaintStyles.Light;
            btn_OpenCustomer.RightToLeft = RightToLeft.Yes;
            btn_OpenCustomer.Size = new Size(33, 32);
            btn_OpenCustomer.TabIndex = 1;
            btn_OpenCustomer.ToolTip = "بازکردن لیست مشتریان";
            btn_OpenCustomer.Click += new EventHandler(btn_OpenCustomer_Click);
            // 
            // panelEc
            // 
            panelEc.BorderStyle = BorderStyles.NoBorder;
            panelEc.Controls.Add(textBoxEconomicCode);
            panelEc.Controls.Add(labelEcCount);
            panelEc.Dock = DockStyle.Top;
            panelEc.Location = new Point(0, 225);
            panelEc.Margin = new Padding(0);
            panelEc.Name = "panelEc";
            panelEc.Size = new Size(985, 33);
            panelEc.TabIndex = 7;
            // 
            // textBoxEconomicCode
            // 
            textBoxEconomicCode.Dock = DockStyle.Fill;
            textBoxEconomicCode.Location = new Point(808, 0);
            textBoxEconomicCode.Margin = new Padding(0);
            textBoxEconomicCode.Name = "textBoxEconomicCode";
            textBoxEconomicCode.Properties.AutoHeight = false;
            textBoxEconomicCode.Size = new Size(177, 33);
            textBoxEconomicCode.TabIndex = 0;
            textBoxEconomicCode.ToolTip = "کد اقتصادی";
            textBoxEconomicCode.TextChanged += new EventHandler(textBoxEconomicCode_TextChanged);
            // 
            // labelEcCount
            // 
            labelEcCount.Appearance.Font = new Font("Tahoma", 12F);
            labelEcCount.Appearance.Options.UseFont = true;
            labelEcCount.Appearance.Options.UseTextOptions = true;
            labelEcCount.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            labelEcCount.AutoSizeMode = LabelAutoSizeMode.None;
            labelEcCount.Dock = DockStyle.Left;
            labelEcCount.Location = new Point(0, 0);
            labelEcCount.Margin = new Padding(2);
            labelEcCount.Name = "labelEcCount";
            labelEcCount.Padding = new Padding(0, 0, 12, 0);
            labelEcCount.Size = new Size(808, 33);
            labelEcCount.TabIndex = 108;
            // 
            // EditsCodeBranch
            // 
            EditsCodeBranch.Dock = DockStyle.Top;
            EditsCodeBranch.EditValue = "";
            EditsCodeBranch.Location = new Point(0, 193);
            EditsCodeBranch.Margin = new Padding(2);
            EditsCodeBranch.Name = "EditsCodeBranch";
            EditsCodeBranch.Properties.AutoHeight = false;
            EditsCodeBranch.Size = new Size(985, 32);
            EditsCodeBranch.TabIndex = 6;
            EditsCodeBranch.ToolTip = "کد شعبه\r\n";
            // 
            // panelControl2
            // 
            panelControl2.BorderStyle = BorderStyles.NoBorder;
            panelControl2.Controls.Add(textBoxNationalCode);
            panelControl2.Controls.Add(labelNC);
            panelControl2.Dock = DockStyle.Top;
            panelControl2.Location = new Point(0, 160);
            panelControl2.Margin = new Padding(0);
            panelControl2.Name = "panelControl2";
            panelControl2.Size = new Size(985, 33);
            panelControl2.TabIndex = 5;
            // 
            // textBoxNationalCode
            // 
            textBoxNationalCode.Dock = DockStyle.Top;
            textBoxNationalCode.Location = new Point(808, 0);
            textBoxNationalCode.Margin = new Padding(2);
            textBoxNationalCode.Name = "textBoxNationalCode";
            textBoxNationalCode.Properties.AllowNullInput = DefaultBoolean.True;
            textBoxNationalCode.Properties.AutoHeight = false;
            textBoxNationalCode.Size = new Size(177, 32);
            textBoxNationalCode.TabIndex = 0;
            textBoxNationalCode.TextChanged += new EventHandler(textBoxNationalCode_TextChanged);
            // 
            // labelNC
            // 
            labelNC.Appearance.Font = new Font("Tahoma", 12F);
            labelNC.Appearance.Options.UseFont = true;
            labelNC.Appearance.Options.UseTextOptions = true;
            labelNC.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            labelNC.AutoSizeMode = LabelAutoSizeMode.None;
            labelNC.Dock = DockStyle.Left;
            labelNC.Location = new Point(0, 0);
            labelNC.Margin = new Padding(2);
            labelNC.Name = "labelNC";
            labelNC.Padding = new Padding(0, 0, 12, 0);
            labelNC.Size = new Size(808, 33);
            labelNC.TabIndex = 108;
            // 
            // btnGetData
            // 
            btnGetData.Appearance.Options.UseTextOptions = true;
            btnGetData.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            btnGetData.Dock = DockStyle.Right;
            btnGetData.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            btnGetData.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("btnGetData.ImageOptions.SvgImage");
            btnGetData.Location = new Point(826, 2);
            btnGetData.Name = "btnGetData";
            btnGetData.PaintStyle = PaintStyles.Light;
            btnGetData.Size = new Size(250, 39);
            btnGetData.TabIndex = 117;
            btnGetData.Text = "استعلام آنلاین مودی از سامانه";
            btnGetData.ToolTip = "دریافت استعلام از سامانه";
            btnGetData.Click += new EventHandler(btnGetData_Click);
            // 
            // fmCustomerUpdate
            // 
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new SizeF(7F, 14F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1078, 684);
            Controls.Add(pnlControls);
            Controls.Add(pnlLabels);
            Margin = new Padding(2);
            Name = "fmCustomerUpdate";
            RightToLeftLayout = true;
            Text = "مشتری";
            Load += new EventHandler(fmCustomerUpdate_Load);
            Controls.SetChildIndex(panelControl1, 0);
            Controls.SetChildIndex(pnlLabels, 0);
            Controls.SetChildIndex(pnlControls, 0);
            ((System.ComponentModel.ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)textBoxsCode.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textBoxsName.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textBoxsFamily.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textBoxTel.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textBoxMobile.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textBoxsAddress.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textBoxPostalCode.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)DBType.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cBoxTax.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)pnlLabels).EndInit();
            pnlLabels.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pnlControls).EndInit();
            pnlControls.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)panelCity).EndInit();
            panelCity.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)DBCity.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelEc).EndInit();
            panelEc.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)textBoxEconomicCode.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)EditsCodeBranch.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelControl2).EndInit();
            panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)textBoxNationalCode.Properties).EndInit();
            ResumeLayout(false);
        }
    }
}
