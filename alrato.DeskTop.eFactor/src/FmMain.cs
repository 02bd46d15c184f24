/*
 * Main MDI window of the program, which runs startup, holds the side menu and opens every other
 * screen as a tabbed child document. The constructor runs startup in a fixed order: pre-login
 * hooks, loading stored-procedure parameters, the login dialog, choosing a company, the
 * unread-message check and applying the company's settings. Any failure or cancel along the way
 * ends the process. Load then fills the shared lookup tables and the company-specific tables and
 * opens the dashboard. State is shared through static cVariable classes, and changing the user or
 * the company rewrites them, closes open documents and reloads company data.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.Data;
using DevExpress.Skins;
using DevExpress.Skins.XtraForm;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraBars.Navigation;
using DevExpress.LookAndFeel;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPivotGrid;
using DevExpress.DataAccess.Excel;
using DevExpress.DataAccess.Json;
using DevExpress.XtraGrid.Localization;

using alrato.DeskTop.Global;
using alrato.DeskTop.Cmn;
using alrato.DeskTop.DataLayer;
using alrato.DeskTop.WindowsControls;

namespace alrato.DeskTop.eFactor
{
    public partial class FmMain : XtraForm
    {
        #region Event Handlers
        private void OnApplicationExit(object sender, EventArgs e)
        {
            try
            {
            }
            catch { }

        }

        private void OnProcessExit(object sender, EventArgs e)
        {
            try
            {
            }
            catch { }
        }
        #endregion

        /// <summary>
        /// Result of the latest company choice, shared by the constructor, the change-company
        /// handler and the change-user handler. _IDC is copied into the global IDCompany only after
        /// the unread-message check lets the change go ahead.
        /// </summary>
        bool _bSelect = false;
        short _IDC = 0;
        (bool IsOK, short IDCompany) CompanySelect(short _SnCurr)
        {
            // Starts at -1 but is always overwritten by whatever the dialog reports in IDCompany,
            // so the dialog's own value decides success.
            short IDCurr = -1;
            using (fmCompany FmCompany = new fmCompany(_SnCurr))
            {
                // When bShow is false the dialog is never displayed and IDCompany is read straight
                // away, so fmCompany can pick a company without asking.
                if (FmCompany.bShow)
                    FmCompany.ShowDialog();
                IDCurr = FmCompany.IDCompany;
            }
            // Any non-negative id counts as a choice. For example, 0 gives (true, 0) and -1 gives
            // (false, -1).
            return (IDCurr >= 0, IDCurr);
        }

        public FmMain()
        {
            InitializeComponent();
            alrato.Global.cVariable.sVersion = "1404.07.01";
            // Appends the version string just stored to the designer title.
            Text += " نگارش : " + alrato.Global.cVariable.sVersion;


            // ثبت دیکشنری فارسی
            GridLocalizer.Active = new MyGridLocalizer();
            
            alrato.Global.cVariable.IDSystem = 23;

            // Two separate pre-login hooks run in turn, and a true result from either ends the
            // process before login.
            if (alrato.Global.cFunctions.RunBeforLogin())
            {
                Environment.Exit(0);
                return;
            }
            if (alrato.DeskTop.Global.cFunctions.RunBeforLogin())
            {
                Environment.Exit(0);
                return;
            }

            // Both exit handlers are attached only after the pre-login checks have passed.
            Application.ApplicationExit += OnApplicationExit;
            AppDomain currentDomain = AppDomain.CurrentDomain;
            currentDomain.ProcessExit += OnProcessExit;

            // The parameters must load before the login dialog can run. On error the message is
            // shown and the process ends.
            var (IsError, sError, snError) = alrato.DeskTop.DataLayer.cVariable.FillParameterSP();
            if (IsError)
            {
                cDevMessageBox.Show(1, 0, sError, snError, string.Empty, true);
                Environment.Exit(0);
                return;
            }

            // فراخوانی فرم لاگین
            using (fmLogin frm = new fmLogin())
            {
                // Cancelling login ends the application, and no company is chosen.
                if (frm.ShowDialog() == DialogResult.Cancel)
                {
                    Environment.Exit(0);
                    return;
                }

                // The login result goes into globals that SetUser, CompanySelect and ShowMessage
                // read right after, so these assignments must come first.
                alrato.Global.cVariable.SnUser = frm.obData.SnUser;
                alrato.Global.cVariable.UserName = frm.obData.UserName;
                alrato.Global.cVariable.sNameUser = frm.obData.sNameUser;
                alrato.Global.cVariable.UserPW = frm.obData.UserPW;
                alrato.Global.cVariable.SnLogin = frm.obData.SnLogin;
                alrato.Global.cVariable.iBitUser = frm.obData.iBitUser;
            }

            // False because no child documents are open yet, so there is nothing to close.
            SetUser(false);

            // Keeps only the first ten characters of the date string.
            LabelDateNow.Caption = alrato.Global.cVariable.sDateNow.ToString().Substring(0, 10);

            // The company list is offered for the user who just logged in.
            var (Issel, IDC) = CompanySelect(alrato.Global.cVariable.SnUser);
            _bSelect = Issel;
            _IDC = IDC;
            if (!_bSelect)
            {
                Environment.Exit(0);
                return;
            }

            // Place code 0 marks the startup call. A true result (unread messages remain) ends the
            // process, just as a cancelled company choice does.
            if (ShowMessage(0, alrato.Global.cVariable.SnUser, _IDC))
            {
                Environment.Exit(0);
                return;
            }

            // Must be set before SetCompany, which looks up the company row by this id.
            alrato.Global.cVariable.IDCompany = _IDC;
            SetCompany();

            // اجرا بعد از لاگین
            alrato.DeskTop.Global.cFunctions.RunAfterLogin();

            // The designer expands several groups, and this collapses them all at start.
            accordionControls.CollapseAll();
            // The about item is hidden whenever bForTaltevex is set. F1 still calls its handler
            // directly.
            mItemOp.Visible = !cVariable.bForTaltevex;

            this.WindowState = FormWindowState.Maximized;

            // Puts the tabbed view and this form in shared static fields so other code can reach
            // the main window.
            alrato.DeskTop.Cmn.cVariable.TabView = tabbedView1;
            alrato.DeskTop.Cmn.cVariable.FmMain = this;
        }

        /// <summary>
        /// Replaces the border painter so the caption text is drawn centred.
        /// </summary>
        protected override FormPainter CreateFormBorderPainter()
        {
            HorzAlignment TextHorzAlignment = HorzAlignment.Center;
            return new CustomFormPainter(this, LookAndFeel, TextHorzAlignment);
        }

        private void fmBase_Load(object sender, EventArgs e)
        {
            // Opens the splash and fills the lookup tables. LoadDataCompany below closes that
            // splash, so both loads run under one splash.
            LoadDataFix();
            // Computed again here because dtUserFinancial is filled only by LoadDataFix, after the
            // constructor's SetUser already ran. The item shows for users with bit 1 of iBitUser
            // set or with a matching RefUser row.
            acFinancialCompany.Visible = ((alrato.Global.cVariable.iBitUser & 1) == 1
                                           || cVariable.dsBaseData.dtUserFinancial.Select("RefUser=" + alrato.Global.cVariable.SnUser).Count() > 0);
            // Passes false because the splash opened by LoadDataFix is still showing.
            LoadDataCompany(false);

            // لود کردن فرم داشبورد فاکتور
            FmRptDashboard FmDashboard = new FmRptDashboard();
            // The dashboard opens as the first child document on every start.
            FmDashboard.Text = "داشبورد";
            FmDashboard.MdiParent = this;
            FmDashboard.Show();

        }

        /// <summary>
        /// Shows the messages dialog only when it reports bShow. Callers treat a true result
        /// (unread messages exist) as a reason to stop.
        /// </summary>
        bool ShowMessage(byte _iPlaceCall, short _SnUser, short _SnCompay)
        {
            using (fmMessagesUser fmMessages = new fmMessagesUser(_iPlaceCall, _SnUser, _SnCompay))
            {
                if (fmMessages.bShow)
                    fmMessages.ShowDialog();
                return fmMessages.bExistsUnreadMessage;
            }
        }

        void SetCompany()
        {
            // Changing company is offered only when more than one company row exists.
            mItemChnageCompany.Visible = cVariable.dsBaseData.dtCompany.Rows.Count > 1;

            // Expects a row in dtCompany whose Sn equals the current IDCompany, and every field
            // below is read from it.
            DataRow drC = cVariable.dsBaseData.dtCompany.FirstOrDefault(k => k.Sn == alrato.Global.cVariable.IDCompany);
            alrato.Global.cVariable.IDTax = drC["IDTax"].ToString();
            // Removes CRLF pairs and spaces so a key pasted over several lines becomes one
            // continuous string.
            alrato.Global.cVariable.PrivateKey = drC["PrivateKey"].ToString().Replace("\r\n","").Replace(" ", "");
            alrato.Global.cVariable.BaseUrl = drC["BaseUrl"].ToString();
            alrato.Global.cVariable.sNameCompany = drC["sName"].ToString();
            alrato.Global.cVariable.IntermediaryView = drC["sNameView"].ToString();
            // These direct casts need the columns to hold bool and byte values, not null.
            alrato.Global.cVariable.bActiveSalesContract = (bool)drC["bActiveSalesContract"];
            alrato.Global.cVariable.iTypeNumbering = (byte)drC["iTypeNumbering"];
            alrato.Global.cVariable.iTypePayFactor = (byte)drC["iTypePayFactor"];
            alrato.Global.cVariable.iTypeDefaultRange = (byte)drC["iTypeDefaultRange"];
            alrato.Global.cVariable.bActiveFactorOtherData = (bool)drC["bActiveFactorOtherData"];
            alrato.Global.cVariable.bFactorAddDesc = (bool)drC["bFactorAddDesc"];
            alrato.Global.cVariable.iBitOptionCompany = (byte)drC["iBitOption"];

            // The sales contract menu item follows the company's flag.
            mItemSalesContract.Visible = alrato.Global.cVariable.bActiveSalesContract;

            // Each set bit in iBitOptionCompany hides one import item. For example, value 3 hides
            // internal Excel (bit 1) and the export group (bit 2) but keeps the correction Excel
            // item (bit 4 clear).
            mItemExcelInternal.Visible = (alrato.Global.cVariable.iBitOptionCompany & 1) == 0;
            mExportFactor.Visible = (alrato.Global.cVariable.iBitOptionCompany & 2) == 0;
            mItemFactorEditExcel.Visible = (alrato.Global.cVariable.iBitOptionCompany & 4) == 0;

            // For example, with bit 1 of iBitUser set, company 5 named "A", SnUser 10001 and
            // bPayPrice true, the caption is "5 _ A***". Without bit 1 it starts at the name.
            LabelCompany.Caption = ((alrato.Global.cVariable.iBitUser & 1) == 1 ? alrato.Global.cVariable.IDCompany.ToString() + " _ " : "") + alrato.Global.cVariable.sNameCompany + ((alrato.Global.cVariable.SnUser >= 10000 && (bool)drC["bPayPrice"]) ? "***" : "");

            // Automatic import is enabled only when the company has a non-blank connection string.
            // The hint names its sub-system.
            mItemGetFromView.Enabled = (drC["ConnectionString"].ToString().Trim() != string.Empty);
            mItemGetFromView.Hint = " اتصال به سیستم جانبی و دریافت اتوماتیک فاکتورهای داخلی " + drC["sNameSubSystem"].ToString().Trim();

            // Enabled straight from the company's bSaveTaxID column.
            mItemSaveTaxID.Enabled = (bool)drC["bSaveTaxID"];

        }

        /// <summary>
        /// Loads the tables that do not depend on the company. It opens the splash but leaves it
        /// for LoadDataCompany to close.
        /// </summary>
        void LoadDataFix()
        {
            alrato.DeskTop.Global.cFunctions.devSplashShow("در حال بارگذاری اطلاعات");

            alrato.DeskTop.DataLayer.cVariable.obCmn.BasicInformation("HyperlinkLabel", cVariable.dsBaseData.dtHyperlinkLabel, false);
            alrato.DeskTop.DataLayer.cVariable.obCmn.BasicInformation("TitleValues", cVariable.dsBaseData.dtTitleValues);
            alrato.DeskTop.DataLayer.cVariable.obCmn.BasicInformation("Patterns", cVariable.dsBaseData.dtPatterns, false);
            alrato.DeskTop.DataLayer.cVariable.obCmn.BasicInformation("FactoriBitTaxSystemDescription", cVariable.dsBaseData.dtiBitTaxSystemDescription, false);
            alrato.DeskTop.DataLayer.cVariable.obCmn.BasicInformation("AccessLevel", cVariable.dsBaseData.dtAccessLevel, false);
            alrato.DeskTop.DataLayer.cVariable.obCmn.BasicInformation("GridColumns", alrato.Global.cVariable.dsGlobal.dtGridColumns, false);
            alrato.DeskTop.DataLayer.cVariable.obCmn.BasicInformation("ExcelConnection", alrato.DeskTop.Cmn.cVariable.dsCmnData.dtExcelConnection);
            alrato.DeskTop.DataLayer.cVariable.obCmn.BasicInformation("LoopBinding", alrato.DeskTop.Cmn.cVariable.dsCmnData.dtLoopBinding, false);
            alrato.DeskTop.DataLayer.cVariable.obCmn.BasicInformation("Provinces", cVariable.dsBaseData.dtProvince);
            alrato.DeskTop.DataLayer.cVariable.obCmn.BasicInformation("SettingsApp", cVariable.dsBaseData.dtSettingsApp);
            alrato.DeskTop.DataLayer.cVariable.obCmn.BasicInformation("UserFinancial", cVariable.dsBaseData.dtUserFinancial);

            alrato.DeskTop.DataLayer.cVariable.obCmn.GetCmnData("CitysTbl", cVariable.dsBaseData.dtCitysTbl);
            alrato.DeskTop.DataLayer.cVariable.obCmn.GetCmnData("TranslatorTbl", cVariable.dsBaseData.dtTranslator);

            alrato.DeskTop.DataLayer.cVariable.obCmn.GetCmnData("CustomerTypeTbl", cVariable.dsBaseData.dtCustomerType);

            alrato.DeskTop.DataLayer.cVariable.obCmn.GetCmnData("CurrencyTbl", cVariable.dsBaseData.dtCurrency);
            alrato.DeskTop.DataLayer.cVariable.obCmn.GetCmnData("LookUpSettingTbl", alrato.DeskTop.WindowsControls.cVariable.dsBases.dtLookUpSetting);
            alrato.DeskTop.DataLayer.cVariable.obCmn.GetCmnData("LookUpSettingColumnsTbl", alrato.DeskTop.WindowsControls.cVariable.dsBases.dtLookUpSettingColumns);

            // بجای لود شدن در اتوماتیک- پر شود
            cVariable.dsBaseData.dtTypeFactor.Rows.Add(new object[] { 1, "اصلی" });
            // Filled locally with keys 1 to 4. Rows.Add appends, so this must run only once per
            // process, and Load is its only caller.
            cVariable.dsBaseData.dtTypeFactor.Rows.Add(new object[] { 2, "اصلاحی" });
            cVariable.dsBaseData.dtTypeFactor.Rows.Add(new object[] { 3, "ابطالی" });
            cVariable.dsBaseData.dtTypeFactor.Rows.Add(new object[] { 4, "برگشت از فروش" });


            // SettingsMain
            string s = cFunctions.SettingGetType_String(true, "PatternPayTypeEnable");
            // A comma list such as "1,3" becomes [1, 3]. A null setting leaves the list null, and
            // a non-numeric item makes byte.Parse throw.
            cVariable.lPatternPayTypeEnable = s?.Split(',')?.Select(byte.Parse)?.ToList();

            s = cFunctions.SettingGetType_String(true, "PatternTypeEnable");
            cVariable.lPatternTypeEnable = s?.Split(',')?.Select(byte.Parse)?.ToList();

        }

        /// <summary>
        /// Reloads every table tied to the current IDCompany. The change handlers pass true to open
        /// a new splash, and startup passes false.
        /// </summary>
        void LoadDataCompany(bool ShowSplash)
        {

            // تنظیمات عمومی
            if (ShowSplash) alrato.DeskTop.Global.cFunctions.devSplashShow("در حال بارگذاری اطلاعات");
            alrato.DeskTop.DataLayer.cVariable.obCmn.BasicInformation("SettingsMain", cVariable.dsBaseData.dtSettingsMain, false);
            alrato.DeskTop.DataLayer.cVariable.obCmn.GetCmnData("UsersTbl", cVariable.dsBaseData.dtUsers);


            // متغیر مربوط به واحد
            alrato.DeskTop.DataLayer.cVariable.obCmn.GetCmnData("EntityUnitsTbl", cVariable.dsBaseData.dtEntityUnits);

            // متغیرهای جستجو و کنترل های مرتبط
            alrato.DeskTop.DataLayer.cVariable.obCmn.GetCmnData("EntitysTbl", cVariable.dsBaseData.dtEntitys);

            // متغیرهای جستجو و کنترل های مرتبط
            alrato.DeskTop.DataLayer.cVariable.obCmn.GetCmnData("CustomerTbl", cVariable.dsBaseData.dtCustomer);
            cVariable.bEntityOtherTaxEnable = cFunctions.SettingGetType_Boolean("EntityOtherTaxEnable");
            cVariable.bEntityOtherLegalEnabled = cFunctions.SettingGetType_Boolean("EntityOtherLegalEnabled");

            // الگوهای قابل دسترس در شرکت
            string spt = cFunctions.SettingGetType_String(false, "AllowedPatterns");
            // Cleared first so that switching companies does not keep the previous company's
            // patterns. An empty setting leaves the table empty.
            cVariable.dsBaseData.dtPatternsCompany.Rows.Clear();
            if (spt != string.Empty)
            {
                // Wrapping the list in commas makes matches whole-item only. For example, "1,12"
                // becomes ",1,12,", so Sn 12 matches ",12," and Sn 2 does not match ",2,".
                spt = "," + spt + ",";
                foreach (DataRow dr in cVariable.dsBaseData.dtPatterns.Rows)
                    if (spt.Contains("," + dr["Sn"].ToString() + ","))
                        cVariable.dsBaseData.dtPatternsCompany.Rows.Add(new object[] { dr["Sn"], dr["sName"], (byte)dr["inty"], (byte)dr["iPattern"] });
            }

            // Goods and cities show only when exactly one allowed pattern has iPattern 8. Zero or
            // two such rows hide both.
            mItemGoods.Visible = cVariable.dsBaseData.dtPatternsCompany.Select("iPattern=8").Count() == 1;
            mItemCity.Visible = mItemGoods.Visible;
            // Goods are fetched only while the table is empty, so a later company change keeps
            // rows already loaded.
            if (mItemGoods.Visible)
                if (cVariable.dsBaseData.dtGood.Rows.Count == 0)
                    alrato.DeskTop.DataLayer.cVariable.obCmn.GetCmnData("GoodsTbl", cVariable.dsBaseData.dtGood);

            alrato.DeskTop.Global.cVariable.ListSpecificErrors = cFunctions.SettingGetType_String(true, "SpecificErrors").Split(',');

            // sType is derived from SnRefType for every customer after each load. The
            // view-changing reload repeats this step.
            foreach(DataRow drCus in cVariable.dsBaseData.dtCustomer)
                drCus["sType"] = cSetRef.GetCustomerTypeName((byte)drCus["SnRefType"]);

            // Per-user access levels load only when none of the low three bits of iBitUser are
            // set.
            if ((alrato.Global.cVariable.iBitUser & 7) == 0)
                alrato.DeskTop.DataLayer.cVariable.obCmn.BasicInformation("AccessLevelUser", cVariable.dtAccessLevelUser, false);

            // متغیرهای داده های جانبی   ---------------
            alrato.DeskTop.DataLayer.cVariable.obCmn.GetCmnData("ImportDataTbl", cVariable.dsBaseData.dtImportData);
            alrato.DeskTop.DataLayer.cVariable.obCmn.GetCmnData("ImportDataColumnsTbl", cVariable.dsBaseData.dtImportDataColumns);

            // متغیرهای فرم دیزاینر
            alrato.DeskTop.DataLayer.cVariable.obCmn.GetCmnData("PrintFormatTbl", alrato.DeskTop.Cmn.cVariable.dsCmnData.dtPrintFormat);

            alrato.DeskTop.DataLayer.cVariable.obCmn.GetCmnData("SalesContractTbl", cVariable.dsBaseData.dtSalesContract);

            // متغیر مربوط به فاکتور برای مارکت
            alrato.DeskTop.DataLayer.cVariable.obCmn.BasicInformation("ImportExcelColumnsMap", cVariable.dsBaseData.dtImportExcelColumnsMap);

            // تصاویر لوگو و مهر و امضا
            DataTable dt = new DataTable();
            alrato.DeskTop.DataLayer.cVariable.obCmn.GetCmnData("CompanyGetImage", dt);
            // Cleared before loading so a company without an image row does not keep the previous
            // company's images.
            alrato.Global.cVariable.Logo = null;
            alrato.Global.cVariable.CEOsSignature = null;
            alrato.Global.cVariable.CompanySeal = null;
            if (dt.Rows.Count > 0)
            {
                alrato.Global.cVariable.Logo = alrato.Global.cFunctions.GetImage(dt.Rows[0]["Logo"]);
                alrato.Global.cVariable.CEOsSignature = alrato.Global.cFunctions.GetImage(dt.Rows[0]["CEOsSignature"]);
                alrato.Global.cVariable.CompanySeal = alrato.Global.cFunctions.GetImage(dt.Rows[0]["CompanySeal"]);
            }
            // The temporary table is used only to read the images and is released here.
            dt.Clear();
            dt.Dispose();

            // Closes the splash, whether it was opened here or in LoadDataFix.
            alrato.DeskTop.Global.cFunctions.devSplashClose();

        }

        private void fmBase_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape calls Close, which still passes through the FormClosing confirmation. F1
            // opens the about dialog.
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    this.Close();
                    break;
                case Keys.F1:
                    mItemOp_Click(mItemOp, null);
                    break;
            }
        }

        private void fmBase_StyleChanged(object sender, EventArgs e)
        {

        }

        private void fmBase_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Answering Cancel keeps the form open. Any other answer lets it close.
            if (cDevMessageBox.Show(3, 0, "آیا از برنامه خارج می شوید", string.Empty, string.Empty, true) == DialogResult.Cancel)
                e.Cancel = true;
        }

        // ارسال فاکتورها به سامانه
        private void mItemSendManagement_Click(object sender, EventArgs e)
        {
            // Opened with mode 0 and no data argument.
            fmeFactorSending fm = new fmeFactorSending(0, null)
            {
                Text = ((AccordionControlElement)sender).Text,
                MdiParent = this
            };
            fm.Show();
        }

        private void accordionControls_Click(object sender, EventArgs e)
        {

        }

        private void mItemSetting_Click(object sender, EventArgs e)
        {
            fmSetting fm = new fmSetting()
            {
                Text = ((AccordionControlElement)sender).Text,
                MdiParent = this
            };
            fm.Show();
        }

        private void documentManagers_ViewChanging(object sender, ViewEventArgs args)
        {
            // Other screens set these flags, and the tables reload when the document view changes.
            // Each flag is reset after its reload so the fetch runs once per request.
            if (cVariable.bReladGood)
            {
                alrato.DeskTop.DataLayer.cVariable.obCmn.GetCmnData("EntitysTbl", cVariable.dsBaseData.dtEntitys);
                cVariable.bReladGood = false;
            }
            if (cVariable.bReladCustomer)
            {
                alrato.DeskTop.DataLayer.cVariable.obCmn.GetCmnData("CustomerTbl", cVariable.dsBaseData.dtCustomer);
                // Fresh customer rows need sType derived again, as in LoadDataCompany.
                foreach (DataRow drCus in cVariable.dsBaseData.dtCustomer)
                    drCus["sType"] = cSetRef.GetCustomerTypeName((byte)drCus["SnRefType"]);
                cVariable.bReladCustomer = false;
            }
        }

        private void mItemUsers_Click(object sender, EventArgs e)
        {
            FmUsers fm = new FmUsers()
            {
                Text = ((AccordionControlElement)sender).Text,
                MdiParent = this
            };
            fm.Show();
        }

        private void mItemRptAnaliz_Click(object sender, EventArgs e)
        {
            fmRptAnalyze fm = new fmRptAnalyze()
            {
                Text = ((AccordionControlElement)sender).Text,
                MdiParent = this
            };
            fm.Show();
        }

        private void mItemChangePass_Click(object sender, EventArgs e)
        {
            // Modal dialog for the current global user, disposed once it closes.
            using (fmUsersChangePassword FmUserPass = new fmUsersChangePassword(alrato.Global.cVariable.SnUser))
            {
                FmUserPass.ShowDialog();
            }
        }

        private void mItemUnit_Click(object sender, EventArgs e)
        {
            fmEntityUnits fm = new fmEntityUnits()
            {
                Text = ((AccordionControlElement)sender).Text,
                MdiParent = this
            };
            fm.Show();
        }

        private void mItemEntity_Click(object sender, EventArgs e)
        {
            fmEntitys fm = new fmEntitys()
            {
                Text = ((AccordionControlElement)sender).Text,
                MdiParent = this
            };
            fm.Show();
        }

        private void mItemContradiction_Click(object sender, EventArgs e)
        {
            fmContradiction fm = new fmContradiction()
            {
                Text = ((AccordionControlElement)sender).Text,
                MdiParent = this
            };
            fm.Show();

        }

        private void mItemCustomer_Click(object sender, EventArgs e)
        {
            fmCustomer fm = new fmCustomer()
            {
                Text = ((AccordionControlElement)sender).Text,
                MdiParent = this
            };
            fm.Show();
        }

        private void mItemExcelInternal_Click(object sender, EventArgs e)
        {

            // The permission check runs before any form is built. The same code 100301 also guards
            // automatic import and manual insert.
            if (cFunctions.NotAllowUser(100301)) return;
            fmImportData fm = new fmImportData(1)
            {
                Text = ((AccordionControlElement)sender).Text,
                MdiParent = this
            };
            fm.Show();
        }

        private void mItemOpControls_Click(object sender, EventArgs e)
        {

            // fmFactor's mode comes from the item used: 0 management, 1 sending, 2 controls, 3
            // cancel, 4 edit, 5 return.
            fmFactor fm = new fmFactor(2)
            {
                Text = ((AccordionControlElement)sender).Text,
                MdiParent = this
            };
            fm.Show();
        }

        private void mItemFactorManagment_Click(object sender, EventArgs e)
        {
            fmFactor fm = new fmFactor(0)
            {
                Text = ((AccordionControlElement)sender).Text,
                MdiParent = this
            };
            fm.Show();
        }

        private void mItemOpSendFactor_Click(object sender, EventArgs e)
        {
            fmFactor fm = new fmFactor(1)
            {
                Text = ((AccordionControlElement)sender).Text,
                MdiParent = this
            };
            fm.Show();
        }

        private void mItemFactorEdit_Click(object sender, EventArgs e)
        {
            // Correction issuing and correction Excel import share permission code 100302.
            if (cFunctions.NotAllowUser(100302)) return;
            fmFactor fm = new fmFactor(4)
            {
                Text = ((AccordionControlElement)sender).Text,
                MdiParent = this
            };
            fm.Show();
        }

        private void mItemFactorCancel_Click(object sender, EventArgs e)
        {
            if (cFunctions.NotAllowUser(100303)) return;
            fmFactor fm = new fmFactor(3)
            {
                Text = ((AccordionControlElement)sender).Text,
                MdiParent = this
            };
            fm.Show();
        }

        private void mItemFactorReturn_Click(object sender, EventArgs e)
        {

            // Unlike edit and cancel, the return mode has no permission check here.
            fmFactor fm = new fmFactor(5)
            {
                Text = ((AccordionControlElement)sender).Text,
                MdiParent = this
            };
            fm.Show();
        }

        private void mItemFactorEditExcel_Click(object sender, EventArgs e)
        {
            // fmImportData's mode comes from the item used: 1 internal Excel, 2 export Excel, 3
            // automatic internal, 4 correction Excel, 5 automatic export.
            if (cFunctions.NotAllowUser(100302)) return;
            fmImportData fm = new fmImportData(4)
            {
                Text = ((AccordionControlElement)sender).Text,
                MdiParent = this
            };
            fm.Show();
        }

        private void mItemRptDashBord_Click(object sender, EventArgs e)
        {
            FmRptDashboard fm = new FmRptDashboard()
            {
                Text = ((AccordionControlElement)sender).Text,
                MdiParent = this
            };
            fm.Show();
        }

        private void mItemCustomerCheck_Click(object sender, EventArgs e)
        {
            // Opened with mode 3 and an empty string.
            fmeInformation fm = new fmeInformation(3, string.Empty)
            {
                Text = ((AccordionControlElement)sender).Text,
                MdiParent = this
            };
            fm.Show();
        }

        private void mItemGetFromView_Click(object sender, EventArgs e)
        {

            if (cFunctions.NotAllowUser(100301)) return;
            fmImportData fm = new fmImportData(3)
            {
                Text = ((AccordionControlElement)sender).Text,
                MdiParent = this
            };
            fm.Show();

        }

        private void mItemGetExcelPattern7_Click(object sender, EventArgs e)
        {
            // Both export import items share permission code 100308.
            if (cFunctions.NotAllowUser(100308)) return;
            fmImportData fm = new fmImportData(2)
            {
                Text = ((AccordionControlElement)sender).Text,
                MdiParent = this
            };
            fm.Show();
        }

        private void mItemImportFromViewExport_Click(object sender, EventArgs e)
        {
            if (cFunctions.NotAllowUser(100308)) return;
            fmImportData fm = new fmImportData(5)
            {
                Text = ((AccordionControlElement)sender).Text,
                MdiParent = this
            };
            fm.Show();
        }

        private void mItemInsert_Click(object sender, EventArgs e)
        {
            if (cFunctions.NotAllowUser(100301)) return;

            // When more than one pattern is allowed the user must pick one, and a cancelled dialog
            // or Sn 0 aborts. With one pattern or none, pattern 1 is used without asking.
            byte SnPattern = 0;
            if (cVariable.dsBaseData.dtPatternsCompany.Rows.Count > 1)
            {
                using (FmPattern FmPatternSel = new FmPattern())
                {
                    if (FmPatternSel.ShowDialog() != DialogResult.OK)
                        return;
                    SnPattern = FmPatternSel.Sn;
                }
                if (SnPattern == 0) return;
            }
            else
                SnPattern = 1;

            cFactor obFactor = new cFactor();

            // A new empty cFactor with TypeCall 1 and Sn 0 opens the update form for inserting a
            // new factor.
            fmFactorUpdate fm = new fmFactorUpdate(SnPattern, obFactor);
            fm.TypeCall = 1;
            fm.Text = "درج فاکتور جدید";
            fm.MdiParent = this;
            fm.Sn = 0;
            fm.Show();
        }

        private void mItemChnageCompany_Click(object sender, EventArgs e)
        {
            // Place code 2 marks this call for ShowMessage. A cancelled choice or unread messages
            // leave the current company unchanged.
            var (Issel, IDC) = CompanySelect(alrato.Global.cVariable.SnUser);
            _bSelect = Issel;
            _IDC = IDC;
            if (!_bSelect) return;

            if (ShowMessage(2, alrato.Global.cVariable.SnUser, _IDC)) return;

            alrato.Global.cVariable.IDCompany = _IDC;
            // Open documents are closed before the shared company data is replaced.
            documentManagers.View.Controller.CloseAll();

            SetCompany();
            // Passes true because no splash is open at this point.
            LoadDataCompany(true);

        }

        private void mItemSaveTaxID_Click(object sender, EventArgs e)
        {
            FmSaveTaxIDInLocalSystem fm = new FmSaveTaxIDInLocalSystem()
            {
                Text = ((AccordionControlElement)sender).Text,
                MdiParent = this
            };
            fm.Show();
        }

        private void mItemOp_Click(object sender, EventArgs e)
        {
            using (fmabout fmAbout = new fmabout())
            {
                fmAbout.ShowDialog();
            }
        }

        private void mgClose_Click(object sender, EventArgs e)
        {
            // Asks the same question as FormClosing, then ends the process directly.
            if (cDevMessageBox.Show(3, 0, "آیا از برنامه خارج می شوید", string.Empty, string.Empty, true) == DialogResult.Cancel) return;
            Environment.Exit(0);
        }

        #region روال های مربوط به کاربر و شرکت جاری
        private void LabelCompany_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Works only when changing company is offered, that is, when more than one company
            // exists.
            if (mItemChnageCompany.Visible)
                mItemChnageCompany_Click(mItemChnageCompany, null);
        }

        void SetUser(bool bChangeUser)
        {
            // The users item shows when bit 1 or bit 2 of iBitUser is set.
            mItemUsers.Visible = (alrato.Global.cVariable.iBitUser & 3) > 0;
            acFinancialCompany.Visible = ( (alrato.Global.cVariable.iBitUser & 1) == 1 
                                           || cVariable.dsBaseData.dtUserFinancial.Select("RefUser=" + alrato.Global.cVariable.SnUser).Count() > 0);
            LabelUser.Caption = "نام کاربری: " + alrato.Global.cVariable.sNameUser;
            // Switching user closes every open document. At startup there are none to close.
            if (bChangeUser) documentManagers.View.Controller.CloseAll();

            if ((alrato.Global.cVariable.iBitUser & 7) == 0)
                alrato.DeskTop.DataLayer.cVariable.obCmn.BasicInformation("AccessLevelUser", cVariable.dtAccessLevelUser);
        }

        private void LabelUser_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A second login switches the current user without restarting the program.
            bool bChgCompany = false;
            using (fmLogin frm = new fmLogin())
            {
                if (frm.ShowDialog() == DialogResult.Cancel)
                    return;

                _IDC = alrato.Global.cVariable.IDCompany;
                // Users without bit 1 of iBitUser keep the current company only if they have
                // access to it. Otherwise they must pick one, and a cancel aborts the switch.
                if ((frm.obData.iBitUser & 1) == 0)
                {
                    if (!frm.obData.AccessCurrCompany(frm.obData.SnUser, _IDC))
                    {
                        var (Issel, IDC) = CompanySelect(frm.obData.SnUser);
                        _bSelect = Issel;
                        _IDC = IDC;
                        if (!_bSelect) return;
                    }
                }

                // Place code 1 marks this call. Unread messages abort the switch before any global
                // is changed.
                if (ShowMessage(1, frm.obData.SnUser, _IDC)) return;
                // Computed before IDCompany is overwritten so the company data reloads only when
                // it really differs.
                bChgCompany = alrato.Global.cVariable.IDCompany != _IDC;

                // تغییر مشخصات کاربر جاری
                alrato.Global.cVariable.IDCompany = _IDC;
                alrato.Global.cVariable.SnUser = frm.obData.SnUser;
                alrato.Global.cVariable.UserName = frm.obData.UserName;
                alrato.Global.cVariable.sNameUser = frm.obData.sNameUser;
                alrato.Global.cVariable.UserPW = frm.obData.UserPW;
                alrato.Global.cVariable.SnLogin = frm.obData.SnLogin;
                alrato.Global.cVariable.iBitUser = frm.obData.iBitUser;
            }

            // SetUser runs after the globals are replaced, and the company reload follows only if
            // the company changed.
            SetUser(true);
            if (bChgCompany)
            {
                SetCompany();
                LoadDataCompany(true);
            }
        }
        #endregion

        private void mItemSalesContract_Click(object sender, EventArgs e)
        {
            FmSalesContract fm = new FmSalesContract()
            {
                Text = ((AccordionControlElement)sender).Text,
                MdiParent = this
            };
            fm.Show();
        }

        private void mItemFactorArchive_Click(object sender, EventArgs e)
        {
            FmFactorArchive fm = new FmFactorArchive()
            {
                Text = ((AccordionControlElement)sender).Text,
                MdiParent = this
            };
            fm.Show();
        }

        private void mItemRptFactor_Click(object sender, EventArgs e)
        {
            FmRptDetail fm = new FmRptDetail()
            {
                Text = ((AccordionControlElement)sender).Text,
                MdiParent = this
            };
            fm.Show();
        }

        private void mItemGroupingOp_Click(object sender, EventArgs e)
        {
            // Permission-checked, and its title is not taken from the menu item, unlike most
            // screens.
            if (cFunctions.NotAllowUser(100002)) return;
            fmGroupingOp fm = new fmGroupingOp()
            {
                MdiParent = this
            };
            fm.Show();
        }

        private void mItemCity_Click(object sender, EventArgs e)
        {
            FmCity fm = new FmCity()
            {
                Text = ((AccordionControlElement)sender).Text,
                MdiParent = this
            };
            fm.Show();
        }

        private void mItemGoods_Click(object sender, EventArgs e)
        {
            FmGoods fm = new FmGoods()
            {
                Text = ((AccordionControlElement)sender).Text,
                MdiParent = this
            };
            fm.Show();
        }

        private void mItemRunLine_Click(object sender, EventArgs e)
        {
            // Permission code 100501 guards the run-line screen.
            if (cFunctions.NotAllowUser(100501)) return;
            FmRunLine fm = new FmRunLine()
            {
                MdiParent = this
            };
            fm.Show();

        }

        private void acFinancialCompany_Click(object sender, EventArgs e)
        {
            // No permission check here. The item's visibility is set in SetUser and Load.
            FmFinancialCompany fm = new FmFinancialCompany()
            {
                MdiParent = this
            };
            fm.Show();
        }

        /// <summary>
        /// Replaces the text of three grid find and filter strings and uses the base text for every
        /// other id.
        /// </summary>
        public class MyGridLocalizer : GridLocalizer
        {
            public override string GetLocalizedString(GridStringId id)
            {
                switch (id)
                {
                    case GridStringId.FindControlFindButton:
                        return "جستجو";
                    case GridStringId.FindControlClearButton:
                        return "My Clear Text";
                    case GridStringId.FilterPanelCustomizeButton:
                        return "My Edit Filter";
                }
                return base.GetLocalizedString(id);
            }
        }
    }
}
