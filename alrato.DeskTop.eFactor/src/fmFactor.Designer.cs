using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Microsoft.IdentityModel.Tokens;
using alrato.DeskTop.Global;

namespace alrato.DeskTop.eFactor
{
    public class fmFactor : alrato.DeskTop.eFactor.BaseForm.fmBase
    {
        #region "変数"
        private cFactor obData;
        private DataTable dtMaster;
        private DataTable dtDetail;
        private DataTable dtPayments;
        private DataTable dtGoods;
        private byte _TypeCall = 0;
        private System.Text.StringBuilder ErrorCode;
        private System.Text.StringBuilder ErrorDetail;
        private System.Text.StringBuilder uid;
        private System.Text.StringBuilder referenceNumber;
        private byte _iTypeCallForm = 0;
        private System.ComponentModel.IContainer components = null;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public byte TypeCallForm { set { _iTypeCallForm = value; } }
        #endregion
        #region "イベント"

        public fmFactor(byte TypeCall)
        {
            this.InitializeComponent();

            this.GridViewData.GroupPanelText = GridGroupPanelText;
            this.GridViewData.OptionsFind.FindNullPrompt = GridFindFindNullPrompt;

            this.GridViewData.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.GridViewData_CustomColumnDisplayText);
            this.GridViewData.CustomDrawFooterCell += new DevExpress.XtraGrid.Views.Grid.FooterCellCustomDrawEventHandler(this.GridViewData_CustomDrawFooterCell);

            this._TypeCall = TypeCall;
            this.dtMaster = new DataTable();
            this.dtDetail = new DataTable();
            this.dtPayments = new DataTable();
            this.dtGoods = new DataTable();
            this.ErrorCode = new System.Text.StringBuilder();
            this.ErrorDetail = new System.Text.StringBuilder();
            this.uid = new System.Text.StringBuilder();
            this.referenceNumber = new System.Text.StringBuilder();
            this.obData = new cFactor();
            this.obData.dtTarget = this.dsFactors.dt;
            this.BtnNew.Visible = TypeCall == (byte)0;
            this.btnSend.Visible = TypeCall == (byte)1;
            this.btnSendAll.Visible = TypeCall == (byte)1;
            this.btnControls.Visible = TypeCall == (byte)2 || TypeCall == (byte)0;
            this.btnInInquiry.Visible = TypeCall == (byte)1;
            this.btnEdit.Visible = TypeCall == (byte)0 || TypeCall == (byte)4 || TypeCall == (byte)2 || TypeCall == (byte)5;
            this.btnInInquiryList.Visible = TypeCall == (byte)1;
            this.btnDel.Visible = TypeCall == (byte)0 || TypeCall == (byte)2 || TypeCall == (byte)4;
            this.btnConfirm.Visible = TypeCall == (byte)0;
            this.btnReturn.Visible = TypeCall == (byte)0;
            this.rgTypeFactor.Visible = TypeCall != (byte)3 && TypeCall != (byte)4 && TypeCall != (byte)5;
            this.cBoxStatus.Visible = TypeCall == (byte)0;
            this.cBoxStatusInSystem.Visible = TypeCall == (byte)0 || TypeCall == (byte)1;
            this.btnCancel.Visible = TypeCall == (byte)3;
            this.btnPrint.Visible = true;
            this.BtnCopy.Visible = TypeCall == (byte)0;
            this.cBoxStatus.SelectedIndex = 0;
            this.rgTypeFactor.SelectedIndex = 0;
            this.cBoxStatusInSystem.SelectedIndex = 0;
            this.btnEdit.Tag = 2;
            this.BtneFactor.Visible = TypeCall == (byte)1;
            this.textBoxsStep.Visible = TypeCall == (byte)1;
            this.BtnNumbering.Visible = TypeCall == (byte)0 && alrato.Global.cVariable.iTypeNumbering == 1;
            this.btnChangeStatus.Visible = TypeCall == (byte)1;
            switch (TypeCall)
            {
                case (byte)0:
                    this.Text = "مدیریت فاکتورها";
                    this.cBoxStatus.SelectedIndex = 1;
                    break;
                case (byte)1:
                    this.Text = "ارسال فاکتور به سامانه";
                    this.cBoxStatusInSystem.SelectedIndex = 1;
                    break;
                case (byte)2:
                    this.Text = "صحت سنجی فاکتورها";
                    this.cBoxStatus.SelectedIndex = 1;
                    break;
                case (byte)3:
                    this.Text = "ابطال فاکتورها";
                    this.cBoxStatusInSystem.SelectedIndex = 4;
                    break;
                case (byte)4:
                    this.Text = "اصلاح فاکتورها";
                    this.btnEdit.Text = "صدور فاکتور اصلاحی";
                    this.btnDel.Text = "حذف فاکتور اصلاحی";
                    this.cBoxStatusInSystem.SelectedIndex = 4;
                    this.btnEdit.Tag = 20;
                    break;
                case (byte)5:
                    this.Text = "فاکتور برگشت از فروش";
                    this.cBoxStatusInSystem.SelectedIndex = 4;
                    this.btnEdit.Text = "صدور فاکتور برگشتی";
                    this.btnEdit.Tag = 23;
                    break;
            }
            if (alrato.Global.cVariable.iTypeDefaultRange == 1)
            {
                this.cBoxSeason.Properties.Items.Clear();
                this.cBoxSeason.Properties.Items.Add("فروردین");
                this.cBoxSeason.Properties.Items.Add("اردیبهشت");
                this.cBoxSeason.Properties.Items.Add("خرداد");
                this.cBoxSeason.Properties.Items.Add("تیر");
                this.cBoxSeason.Properties.Items.Add("مرداد");
                this.cBoxSeason.Properties.Items.Add("شهریور");
                this.cBoxSeason.Properties.Items.Add("مهر");
                this.cBoxSeason.Properties.Items.Add("آبان");
                this.cBoxSeason.Properties.Items.Add("آذر");
                this.cBoxSeason.Properties.Items.Add("دی");
                this.cBoxSeason.Properties.Items.Add("بهمن");
                this.cBoxSeason.Properties.Items.Add("اسفند");
            }
            this.cBoxStatus.SelectedIndexChanged += new EventHandler(this.btnCall_Click);
            this.rgTypeFactor.SelectedIndexChanged += new EventHandler(this.btnCall_Click);
            this.cBoxStatusInSystem.SelectedIndexChanged += new EventHandler(this.btnCall_Click);
            foreach (DevExpress.XtraEditors.BaseControl vctr in this.PanelBtns.Controls)
            {
                if (vctr as DevExpress.XtraEditors.SimpleButton != null)
                {
                    vctr.Width = 110;
                }
            }
            this.BtneFactor.Width = 130;
            this.BtnNumbering.Width = 140;
        }

        private void fmFactor_Load(object sender, EventArgs e)
        {
            this.FormSetFont(this);

            if (cVariable.dsBaseData.dtPatternsCompany.Select("iPattern=8").Count() == 1)
            {
                this.GridViewData.Columns["sNumber"].Caption = "شماره بارنامه";
                this.GridViewData.Columns["iDateMain"].Caption = "تاریخ بارنامه";
                this.GridViewData.Columns["iNumber"].Caption = "شماره فاکتور";

                this.GridViewData.Columns["NationalCode"].Caption = "شناسه ملی خریدار";
                this.GridViewData.Columns["eCode"].Caption = "کد اقتصادی خریدار";
            }

            this.GridViewData.Columns["Serial"].Visible = cVariable.dsBaseData.dtPatternsCompany.Select("iPattern=8").Count() == 1;
            this.GridViewData.Columns["iDateMain"].Visible = this.GridViewData.Columns["Serial"].Visible;

            this.GridViewData.Columns["sCodeCustomer"].Visible = !this.GridViewData.Columns["Serial"].Visible;
            this.GridViewData.Columns["sName"].Visible = this.GridViewData.Columns["sCodeCustomer"].Visible;
            this.GridViewData.Columns["PostalCode"].Visible = this.GridViewData.Columns["sCodeCustomer"].Visible;
            this.GridViewData.Columns["CashPayment"].Visible = this.GridViewData.Columns["sCodeCustomer"].Visible;

            this.GridViewData.Columns["OCity"].Visible = this.GridViewData.Columns["Serial"].Visible;
            this.GridViewData.Columns["DCity"].Visible = this.GridViewData.Columns["Serial"].Visible;
            this.GridViewData.Columns["NationlIDDriver"].Visible = this.GridViewData.Columns["Serial"].Visible;
            this.GridViewData.Columns["NationlIDReceiver"].Visible = this.GridViewData.Columns["Serial"].Visible;
            this.GridViewData.Columns["NationlIDSender"].Visible = this.GridViewData.Columns["Serial"].Visible;
            this.GridViewData.Columns["cno"].Visible = this.GridViewData.Columns["Serial"].Visible;
            this.GridViewData.Columns["tonw"].Visible = this.GridViewData.Columns["Serial"].Visible;

            this.GridViewData.Columns["iDateSend"].Visible = _TypeCall != 2;
            this.GridViewData.Columns["iDateLastInquiry"].Visible = _TypeCall != 2;
            this.GridViewData.Columns["sStatusInInquiry"].Visible = _TypeCall != 2;
            this.GridViewData.Columns["ReferenceNumber"].Visible = (_TypeCall != 2) && this.GridViewData.Columns["sCodeCustomer"].Visible;
            this.GridViewData.Columns["TaxID"].Visible = _TypeCall != 2;


            this.GridViewData.Columns["scc"].Visible = cVariable.dsBaseData.dtPatternsCompany.Select("iPattern=7").Count() == 1;
            this.GridViewData.Columns["cdcn"].Visible = this.GridViewData.Columns["scc"].Visible;
            this.GridViewData.Columns["cdcd"].Visible = this.GridViewData.Columns["scc"].Visible;
            this.GridViewData.Columns["cut"].Visible = this.GridViewData.Columns["scc"].Visible;
            this.GridViewData.Columns["exr"].Visible = this.GridViewData.Columns["scc"].Visible;

            this.GridViewData.Columns["LegalDec"].Visible = false;
            this.GridViewData.Columns["LegalInc"].Visible = false;

            this.textBoxsStep.Clear();

            this.cBoxSeason.SelectedIndex = (alrato.Global.cVariable.iTypeDefaultRange == 0 ? alrato.Global.cVariable.iCurrSeason : alrato.Global.cVariable.iCurrMonth) - 1;
            if (this._iTypeCallForm != 0)
            {
                this.cBoxStatus.SelectedIndexChanged -= new EventHandler(this.btnCall_Click);
                this.rgTypeFactor.SelectedIndexChanged -= new EventHandler(this.btnCall_Click);
                this.cBoxStatusInSystem.SelectedIndexChanged -= new EventHandler(this.btnCall_Click);
                if (this._iTypeCallForm == 1)
                {
                    this.cBoxStatus.SelectedIndex = 2;
                    this.rgTypeFactor.SelectedIndex = 0;
                    this.cBoxStatusInSystem.SelectedIndex = 5;
                }
                if (this._iTypeCallForm == 2)
                {
                    this.cBoxStatusInSystem.SelectedIndex = 1;
                }
                this.cBoxStatus.SelectedIndexChanged += new EventHandler(this.btnCall_Click);
                this.rgTypeFactor.SelectedIndexChanged += new EventHandler(this.btnCall_Click);
                this.cBoxStatusInSystem.SelectedIndexChanged += new EventHandler(this.btnCall_Click);
            }
        }

        private void fmFactor_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    this.Close();
                    break;
                case Keys.F3:   //نمایش فاکتور
                    if (this.btnShowFactor.Visible && this.btnShowFactor.Enabled)
                        this.btnShowFactor.PerformClick();
                    break;
                case Keys.F5:   //بازخوانی
                    this.btnCall.PerformClick();
                    break;
                case Keys.F6://ارسال
                    if (this.btnSend.Visible && this.btnSend.Enabled)
                        this.btnSend.PerformClick();
                    break;
                case Keys.F7://استعلام
                    if (this.btnInInquiry.Visible && this.btnInInquiry.Enabled)
                        this.btnInInquiry.PerformClick();
                    break;
                case Keys.F8://صحت سنجی
                    if (this.btnControls.Visible && this.btnControls.Enabled)
                        this.btnControls.PerformClick();
                    break;
                case Keys.F9://تایید
                    if (this.btnConfirm.Visible && this.btnConfirm.Enabled)
                        this.btnConfirm.PerformClick();
                    break;
                case Keys.F4:
                    break;
            }
        }

        private void btnCall_Click(object sender, EventArgs e)
        {
            int idate;
            idate = alrato.Global.cFunctions.ConvertsDateToiDate(this.textBoxDateMin.Text);
            if (idate == 0)
            {
                alrato.DeskTop.Global.cDevMessageBox.Show(1, 0, "تاریخ را وارد نمایید", string.Empty, string.Empty, false);
                this.ActiveControl = this.textBoxDateMin;
            }
            else
            {
                int idate1;
                idate1 = alrato.Global.cFunctions.ConvertsDateToiDate(this.textBoxDateMax.Text);
                if (idate1 == 0)
                {
                    alrato.DeskTop.Global.cDevMessageBox.Show(1, 0, "تاریخ را وارد نمایید", string.Empty, string.Empty, false);
                    this.ActiveControl = this.textBoxDateMax;
                }
                else
                {
                    this.obData.GetData(this._TypeCall, this.dsFactors.dt, this.textBoxsNumberMin.Text, this.textBoxsNumberMax.Text, idate, idate1, (byte)this.cBoxStatus.SelectedIndex, (byte)this.cBoxStatusInSystem.SelectedIndex, (byte)this.rgTypeFactor.SelectedIndex);
                    this.btnControls.Enabled = this.bs.Count > 0;
                    this.btnCall.ToolTip = alrato.Global.cVariable.sDateNow.ToString();
                    this.textBoxsStep.Clear();
                    this.SetBtn();
                }
            }
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            if (cFunctions.NotAllowUser(100305, 0, true)) return;
            if (alrato.DeskTop.Global.cDevMessageBox.Show(3, 0, "آیا رکورد جاری حذف شود", string.Empty, string.Empty, true) == DialogResult.No)
                return;
            this.obData.UpdateData(3, Convert.ToInt32(((DataRowView)this.bs.Current)["Sn"].ToString()), Convert.ToInt64(((DataRowView)this.bs.Current)["iDateLastOp"].ToString()), null);
            if (obData.ErrorNumber != 0)
                if (alrato.DeskTop.Global.cDevMessageBox.Show(0, obData.ErrorNumber, obData.ErrorMessage, obData.ErrorMessageBase, string.Empty, false) == DialogResult.No)
                    return;
            this.SetBtn();
        }

        private void btnShowFactor_Click(object sender, EventArgs e)
        {
            if ((byte)((DataRowView)this.bs.Current)["iPattern"] != 8)
            {
                fmFactorUpdate ffUpdate;
                ffUpdate = new fmFactorUpdate(0, this.obData);
                ffUpdate.TypeCall = 3;
                ffUpdate.Text = ((DevExpress.XtraEditors.SimpleButton)sender).Text + " : " + ((DataRowView)this.bs.Current)["sNumber"].ToString();
                ffUpdate.MdiParent = this.MdiParent;
                ffUpdate.Sn = Convert.ToInt32(((DataRowView)this.bs.Current)["Sn"].ToString());
                ffUpdate.Show();
            }
            if ((byte)((DataRowView)this.bs.Current)["iPattern"] == 8)
            {
                fmBillOfLadingUpdate fmBBill;
                fmBBill = new fmBillOfLadingUpdate(this.obData);
                fmBBill.TypeCall = 3;
                fmBBill.Text = ((DevExpress.XtraEditors.SimpleButton)sender).Text + " : " + ((DataRowView)this.bs.Current)["sNumber"].ToString();
                fmBBill.MdiParent = this.MdiParent;
                fmBBill.Sn = Convert.ToInt32(((DataRowView)this.bs.Current)["Sn"].ToString());
                fmBBill.Show();
            }
        }

        private void bs_ListChanged(object sender, ListChangedEventArgs e)
        {

        }

        private bool SendCurrentRecord(int SnCurr, int iNumber, long iDateLastOp)
        {
            this.ErrorCode.Clear();
            this.ErrorDetail.Clear();
            this.uid.Clear();
            this.referenceNumber.Clear();
            this.dtMaster.Clear();
            this.dtDetail.Clear();
            this.dtPayments.Clear();
            this.dtGoods.Clear();
            if (iNumber == 0 && alrato.Global.cVariable.iTypeNumbering == 1)
            {
                alrato.DeskTop.Global.cDevMessageBox.Show(1, 0, "شماره فاکتور صفر می باشد0", "", "خطا", false);
                return true;
            }
            this.obData.FillDataeFactor(0, SnCurr, iDateLastOp, this.dtMaster, this.dtDetail, this.dtPayments, this.dtGoods);
            if (dtMaster.Rows.Count == 0)
            {
                alrato.DeskTop.Global.cDevMessageBox.Show(1, 0, "عملیاتی بر روی فاکتور صورت گرفته . اطلاعات را مجدد فراخوانی کنید", "", "خطا", false);
                return true;
            }
            DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription(this.dtMaster.Rows[0]["sNumber"].ToString() + " در حال ارسال فاکتور");
            byte ErrorNumber = 0;
            string ErrorMessage = string.Empty;
            string ErrorMessageBase = string.Empty;
            TaxCollectData.Library.Dto.Transfer.PacketResponse oPacketResponse = null;
            if (alrato.Global.cVariable.iTypeSDK == 0)
            {
                (ErrorNumber, ErrorMessage, ErrorMessageBase, oPacketResponse) = alrato.Global.SdkNoCSR.cFunctions.Send(this.dtMaster, this.dtDetail, this.dtGoods);
            }
            if (ErrorNumber != 0 || oPacketResponse == null)
            {
                alrato.DeskTop.Global.cDevMessageBox.Show(1, 0, ErrorMessage, ErrorMessageBase, "خطا", false);
                return true;
            }
            this.textBoxsStep.AppendLine(" 3- فاکتور" + this.dtMaster.Rows[0]["sNumber"].ToString() + "ارسال شد.");
            this.ErrorCode.Append(oPacketResponse.ErrorCode.IsNullOrEmpty() ? string.Empty : oPacketResponse.ErrorCode.Trim());
            this.ErrorDetail.Append(oPacketResponse.ErrorDetail.IsNullOrEmpty() ? string.Empty : oPacketResponse.ErrorDetail.Trim());
            this.uid.Append(oPacketResponse.Uid.IsNullOrEmpty() ? string.Empty : oPacketResponse.Uid.Trim());
            this.referenceNumber.Append(oPacketResponse.ReferenceNumber.IsNullOrEmpty() ? string.Empty : oPacketResponse.ReferenceNumber.Trim());
            DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription(this.ErrorCode.ToString().Trim() == string.Empty ? "ثبت رسید یکتا" : "ثبت کد خطا");
            System.Threading.Thread.Sleep(2000);
            this.obData.eFactorUpdate(22, SnCurr, ErrorMessage, this.uid.ToString(), this.referenceNumber.ToString(), string.Empty, this.ErrorCode.ToString(), this.ErrorDetail.ToString());
            this.textBoxsStep.AppendLine((this.ErrorCode.ToString().Trim() == string.Empty ? "ثبت رسید یکتا" : "ثبت کد خطا") + " فاکتور " + this.dtMaster.Rows[0]["sNumber"].ToString());
            this.textBoxsStep.AppendLine("-------------پایان-------------");

            if (this.ErrorCode.ToString().Trim() != string.Empty)
            {
                this.textBoxsStep.AppendLine(this.ErrorDetail.ToString());
                return true;
            }
            this.bs.CurrencyManager.Refresh();
            return false;
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            if (cFunctions.NotAllowUser(100401, 0, true)) return;
            if (alrato.DeskTop.Global.cDevMessageBox.Show(3, 0, " آیا فاکتور جاری به سامانه مودیان ارسال شود ", string.Empty, string.Empty, true) == DialogResult.No)
                return;
            if (cFunctions.StartUpSend(this.textBoxsStep)) return;
            if (this.SendCurrentRecord((int)((DataRowView)this.bs.Current)["Sn"], (int)((DataRowView)this.bs.Current)["iNumber"], (long)((DataRowView)this.bs.Current)["iDateLastOp"]))
            {
                alrato.DeskTop.Global.cFunctions.devSplashClose();
                return;
            }
            this.btnInInquiry.Enabled = ((DataRowView)this.bs.Current)["ReferenceNumber"].ToString().Trim() != string.Empty;
            this.btnSend.Enabled = false;
            this.btnSendAll.Enabled = false;
            alrato.DeskTop.Global.cFunctions.devSplashClose();
        }

        private void SetBtn()
        {
            var obRow = (DataRowView)this.bs.Current;
            this.btnDel.Enabled = this.bs.Count > 0
                && (byte)obRow["iStatus"] == 5
                && ((this._TypeCall == 0 && ((byte)obRow["iBitTaxSystem"] & 6) == 0) || this._TypeCall == 2
                   || (this._TypeCall == 4 && ((byte)obRow["iBitTaxSystem"] & 2) == 2));
            this.btnConfirm.Enabled = this.bs.Count > 0;
            this.BtneFactor.Enabled = this.bs.Count > 0;
            this.btnReturn.Enabled = this.bs.Count > 0;
            this.BtnCopy.Enabled = this.bs.Count > 0;
            this.btnChangeStatus.Enabled = this.bs.Count > 0; 
            this.btnShowFactor.Enabled = this.bs.Count > 0;
            this.btnSend.Enabled = this.bs.Count > 0 && ((this.cBoxStatusInSystem.SelectedIndex == 1 || this.cBoxStatusInSystem.SelectedIndex == 2) || this.cBoxStatusInSystem.SelectedIndex == 3);
            this.btnSendAll.Enabled = this.btnSend.Enabled;
            this.btnInInquiry.Enabled = this.bs.Count > 0 && (obRow["ReferenceNumber"].ToString().Trim() != string.Empty);
            this.btnInInquiryList.Enabled = this.bs.Count > 0;
            this.btnCancel.Enabled = this.bs.Count > 0 && ((byte)obRow["iBitTaxSystem"] & 4) == 0;
            this.btnPrint.Enabled = this.bs.Count > 0;
            this.btnEdit.Enabled = this.bs.Count > 0
                && ((this._TypeCall == 0 && ((byte)obRow["iBitTaxSystem"] & 7) == 1 && ((byte)obRow["iBitTaxSystem"] & 10) == 0
                && (byte)obRow["iStatus"] == 5
                )
                || (this._TypeCall == 2 && ((byte)obRow["iBitTaxSystem"] & 7) == 1 && ((byte)obRow["iBitTaxSystem"] & 10) == 0
                && (byte)obRow["iStatus"] == 5
                )
                || (this._TypeCall == 3 && ((byte)obRow["iBitTaxSystem"] & 8) == 8)
                || (this._TypeCall == 4 && ((byte)obRow["iBitTaxSystem"] & 8) == 8)
                || (this._TypeCall == 5 && ((byte)obRow["iBitTaxSystem"] & 8) == 8));
        }

        private void bs_PositionChanged(object sender, EventArgs e)
        {
            this.SetBtn();
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            byte iBitTaxSystem = 0, iStatus = 0;
            byte.TryParse(((DataRowView)this.bs.Current)["iStatus"].ToString(), out iStatus);
            byte.TryParse(((DataRowView)this.bs.Current)["iBitTaxSystem"].ToString(), out iBitTaxSystem);
            if (sender == this.btnConfirm)
            {
                if (cFunctions.NotAllowUser(100306, 0, true)) return;
                if (iStatus == 1)
                {
                    alrato.DeskTop.Global.cDevMessageBox.Show(2, 0, "فاکتور جاری  تایید شده است", string.Empty, string.Empty, false);
                    return;
                }
                else if (iStatus != 5)
                {
                    alrato.DeskTop.Global.cDevMessageBox.Show(1, 0, "فاکتور جاری را نمی توانید تایید نمایید.", ((DataRowView)this.bs.Current)["iStatus"].ToString(), string.Empty, false);
                    return;
                }
            }
            if (sender == this.btnReturn)
            {
                if (cFunctions.NotAllowUser(100307, 0, true)) return;
                if (iStatus == 5)
                {
                    alrato.DeskTop.Global.cDevMessageBox.Show(2, 0, "فاکتور جاری ثبت اولیه شده است", string.Empty, string.Empty, false);
                    return;
                }
                else if ((iBitTaxSystem & 10) != 0)
                {
                    alrato.DeskTop.Global.cDevMessageBox.Show(1, 0, " به علت " + ((iBitTaxSystem & 10) == 2 ? "استعلام نگرفتن" : "ثبت در سامانه شدن") + " قادر به ثبت اولیه کردن فاکتور نمی باشید ", ((DataRowView)this.bs.Current)["iBitTaxSystem"].ToString(), string.Empty, false);
                    return;
                }
            }
            if (alrato.DeskTop.Global.cDevMessageBox.Show(3, 0, " آیا فاکتور جاری " + ((DevExpress.XtraEditors.SimpleButton)sender).Text + " شود ", string.Empty, string.Empty, false) == DialogResult.No) 
                return;
            this.obData.UpdateData(9, Convert.ToInt32(((DataRowView)this.bs.Current)["Sn"].ToString()), Convert.ToInt64(((DataRowView)this.bs.Current)["iDateLastOp"].ToString()), null);
            if (this.obData.ErrorNumber != 0)
            {
                using (fmeFactorSending ffsSending = new fmeFactorSending(Convert.ToInt32(((DataRowView)this.bs.Current)["Sn"].ToString()), this.obData))
                {
                    ffsSending.Text = "بررسی مجدد کلیه ارسالهای فاکتور";
                    ffsSending.ShowDialog();
                    this.bs.CurrencyManager.Refresh();
                }
            }
            else
            {
                this.obData.UpdateData((byte)(sender == this.btnConfirm ? 4 : 5), Convert.ToInt32(((DataRowView)this.bs.Current)["Sn"].ToString()), Convert.ToInt64(((DataRowView)this.bs.Current)["iDateLastOp"].ToString()), null);
                if (this.obData.ErrorNumber != 0)
                    if (alrato.DeskTop.Global.cDevMessageBox.Show(0, obData.ErrorNumber, obData.ErrorMessage, obData.ErrorMessageBase, string.Empty, false) != DialogResult.OK) return;
                this.bs.CurrencyManager.RemoveAt(this.bs.CurrencyManager.Position);
            }
        }

        private void btnInInquiry_Click(object sender, EventArgs e)
        {
            using (fmInvoiceInquiry fm = new fmInvoiceInquiry(this.obData))
            {
                fm.Sn = (int)((DataRowView)this.bs.Current)["Sn"];
                fm.ReferenceNumber = ((DataRowView)this.bs.Current)["ReferenceNumber"].ToString().Trim();
                fm.ShowDialog();
                this.bs.CurrencyManager.Refresh();
            }
        }

        private void btnControls_Click(object sender, EventArgs e)
        {
            DialogResult? TransferType = DialogResult.No;
            if (this.cBoxStatus.SelectedIndex == 1)
            {
                TransferType = alrato.DeskTop.Global.cDevMessageBox.Show(3, 0, " آیا فاکتورهای فاقد خطا تایید شوند ", string.Empty, string.Empty, true);
            }
            alrato.DeskTop.Global.cFunctions.devSplashShow("در حال کنترل فاکتورها");
            this.bs.MoveFirst();
            int iRowCount = this.bs.Count;
            this.dsMessagess.dt.Clear();
            this.GridViewData.ClearSelection();
            this.textBoxsStep.Clear();
            for (int r = 0; r < iRowCount; r++)
            {
                this.GridViewData.FocusedRowHandle = r;
                this.GridViewData.SelectRow(r);
                this.DBGrid.Update();
                obData.FactorControl((int)((DataRowView)this.bs.Current)["Sn"], this.dsMessagess.dt, (byte)(TransferType == DialogResult.Yes ? 1 : 0));
                this.textBoxsStep.AppendLine(" بررسی فاکتور" + ((DataRowView)this.bs.Current)["sNumber"].ToString());
                this.bs.MoveNext();
                this.GridViewData.ClearSelection();
            }
            alrato.DeskTop.Global.cFunctions.devSplashClose();
            if (this.dsMessagess.dt.Rows.Count == 0)
            {
                alrato.DeskTop.Global.cDevMessageBox.Show(2, 0, "در لیست فاکتورها خطایی یافت نشد", string.Empty, string.Empty, false);
            }
            else
            {
                using (fmShowMessageError fm = new fmShowMessageError(1, this.dsMessagess.dt, this.obData))
                {
                    fm.ShowDialog();
                }
            }
        }

        private void GridViewData_DoubleClick(object sender, EventArgs e)
        {
            if (this.bs.Count == 0) return;
            this.btnShowFactor_Click(this.btnShowFactor, null);
        }

        private void btnSendAll_Click(object sender, EventArgs e)
        {
            if (cFunctions.NotAllowUser(100401, 0, true)) return;
            if (alrato.DeskTop.Global.cDevMessageBox.Show(3, 0, " آیا فاکتورهای لیست شده به سامانه مودیان ارسال شود ", string.Empty, string.Empty, true) == DialogResult.No) 
                return;
            if (cFunctions.StartUpSend(this.textBoxsStep)) return;
            this.bs.MoveFirst();
            int iRowCount = this.bs.Count;
            bool IsError = false;
            this.GridViewData.ClearSelection();
            for (int r = 0; r < iRowCount; r++)
            {
                this.GridViewData.FocusedRowHandle = r;
                this.GridViewData.SelectRow(r);
                this.DBGrid.Update();
                IsError = this.SendCurrentRecord((int)((DataRowView)this.bs.Current)["Sn"], (int)((DataRowView)this.bs.Current)["iNumber"], (long)((DataRowView)this.bs.Current)["iDateLastOp"]);
                if (IsError)
                {
                    break;
                }
                this.bs.MoveNext();
                this.GridViewData.ClearSelection();
            }

            
            this.btnInInquiry.Enabled = ((DataRowView)this.bs.Current)["ReferenceNumber"].ToString().Trim() != string.Empty;
            if (!IsError)
            {
                this.btnSend.Enabled = false;
                this.btnSendAll.Enabled = false;
            }
            alrato.DeskTop.Global.cFunctions.devSplashClose();
        }

        private void fmFactor_Shown(object sender, EventArgs e)
        {
            this.ActiveControl = this.DBGrid;
        }

        private void GridViewData_EndSorting(object sender, EventArgs e)
        {

        }


        private void btnSaveCancel_Click(object sender, EventArgs e)
        {
            Control ctrl = ((PanelControl)((SimpleButton)sender).Parent).Parent;
            this.obData.HeaderData.iDate = alrato.Global.cFunctions.ConvertsDateToiDate(alrato.DeskTop.Global.cFunctions.devTextEditGetString((XtraForm)ctrl, "EditDateMin"));
            this.obData.HeaderData.sNumber = alrato.DeskTop.Global.cFunctions.devTextEditGetString((XtraForm)ctrl, "EditNumber");
            this.obData.UpdateData(6, Convert.ToInt32(((DataRowView)this.bs.Current)["Sn"].ToString()), Convert.ToInt64(((DataRowView)this.bs.Current)["iDateLastOp"].ToString()), null);
            if (this.obData.ErrorNumber != 0)
                if (alrato.DeskTop.Global.cDevMessageBox.Show(0, this.obData.ErrorNumber, this.obData.ErrorMessage, this.obData.ErrorMessageBase, string.Empty, false) == DialogResult.No)
                    return;
            ((XtraForm)ctrl).Close();
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            Control ctrl = ((PanelControl)((SimpleButton)sender).Parent).Parent;
            this.obData.HeaderData.iDate = alrato.Global.cFunctions.ConvertsDateToiDate(alrato.DeskTop.Global.cFunctions.devTextEditGetString((XtraForm)ctrl, "EditDateMin"));
            this.obData.HeaderData.sNumber = alrato.DeskTop.Global.cFunctions.devTextEditGetString((XtraForm)ctrl, "EditNumber");
            this.obData.UpdateData(10, Convert.ToInt32(((DataRowView)this.bs.Current)["Sn"].ToString()), Convert.ToInt64(((DataRowView)this.bs.Current)["iDateLastOp"].ToString()), null);
            if (this.obData.ErrorNumber != 0)
                if (alrato.DeskTop.Global.cDevMessageBox.Show(0, this.obData.ErrorNumber, this.obData.ErrorMessage, this.obData.ErrorMessageBase, string.Empty, false) == DialogResult.No)
                    return;
            ((XtraForm)ctrl).Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (cFunctions.NotAllowUser(100303, 0, true)) return;
            if (alrato.DeskTop.Global.cDevMessageBox.Show(3, 0, " آیا  برای فاکتور جاری فاکتور " + ((DevExpress.XtraEditors.SimpleButton)sender).Text + " صادر شود ", string.Empty, string.Empty, true) == DialogResult.No) 
                return;
            this.obData.GetMaxNumber();
            using (alrato.DeskTop.Cmn.fmGetCmnData fm = new alrato.DeskTop.Cmn.fmGetCmnData())
            {
                fm.iBitSettingForm = 7;
                fm.DateCaption = "تاریخ ابطال :";
                fm.iBitSettingDate = 0;
                fm.sDate = alrato.Global.cVariable.sCurrDay.ToString();
                var maxData = this.obData.GetMaxData();
                fm.sNumberMax = maxData.Item1;
                fm.sDateMax = maxData.Item2;
                fm.btnSave_Click = this.btnSaveCancel_Click;
                fm.ShowDialog();
            }
            this.SetBtn();
        }

        private void btnInInquiryList_Click(object sender, EventArgs e)
        {
            if (alrato.DeskTop.Global.cDevMessageBox.Show(3, 0, " آیا فاکتورهای لیست شده از سامانه استعلام  گرفته شود ", string.Empty, string.Empty, true) == DialogResult.No) return;
            if (cFunctions.StartUpSend(this.textBoxsStep)) return;
            this.bs.MoveFirst();
            int iRowCount = this.bs.Count;
            System.Text.StringBuilder obErrorCode = new System.Text.StringBuilder();
            System.Text.StringBuilder obErrorCodeBase = new System.Text.StringBuilder();
            int Sn = 0;
            this.GridViewData.ClearSelection();
            byte ErrorNumber = 0;
            string ErrorMessage = string.Empty;
            string ErrorMessageBase = string.Empty;
            DataTable t = new DataTable();
            for (int r = 0; r < iRowCount; r++)
            {
                this.GridViewData.FocusedRowHandle = r;
                this.GridViewData.SelectRow(r);
                this.DBGrid.Update();
                DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription(((DataRowView)this.bs.Current)["sNumber"].ToString() + " : در حال  گرفتن استعلام فاکتور");
                System.Threading.Thread.Sleep(1000);
                Sn = (int)((DataRowView)this.bs.Current)["Sn"];
                obErrorCode.Clear();
                obErrorCodeBase.Clear();
                obErrorCode.Append(((DataRowView)this.bs.Current)["ReferenceNumber"].ToString().Trim());
                if (obErrorCode.ToString() != string.Empty)
                {
                    (ErrorNumber, ErrorMessage, ErrorMessageBase) = alrato.Global.SdkNoCSR.cFunctions.InquiryByReferenceId(true, false, obErrorCode.ToString());
                    if (ErrorNumber != 0)
                    {
                        alrato.DeskTop.Global.cDevMessageBox.Show(1, 0, "خطا در استعلام از سرور سازمان مودیان مالیاتی.", ErrorMessage, "خطا", false);
                        break;
                    }
                    obErrorCodeBase.Append(ErrorMessage);
                    string errorDetails = ErrorMessageBase ?? string.Empty;
                    bool Status = alrato.DeskTop.Global.cFunctions.InvoiceinquiryProcessMessage(errorDetails, t);
                    this.obData.eFactorUpdate(2, Sn, string.Empty, string.Empty, obErrorCode.ToString(), obErrorCodeBase.ToString(), Status.ToString(), string.Empty);
                    this.bs.CurrencyManager.Refresh();
                    this.textBoxsStep.AppendLine(" استعلام فاکتور " + ((DataRowView)this.bs.Current)["sNumber"].ToString() + " : " + cFunctions.GetTranslatorPhrase(2, obErrorCodeBase.ToString()));
                }
                this.bs.MoveNext();
                this.GridViewData.ClearSelection();
            }
            alrato.DeskTop.Global.cFunctions.devSplashClose();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            int Sn = 0;
            using (alrato.DeskTop.Cmn.fmPrintFormat fm = new Cmn.fmPrintFormat(1, 0))
            {
                Sn = fm.Sn;
                if (Sn == 0 || (alrato.Global.cVariable.iBitUser & 1) == 1)
                {
                    if (fm.ShowDialog() == DialogResult.OK)
                        Sn = fm.Sn;
                }
            }
            if (Sn == 0)
                return;
            this.obData.PrintFactor(Sn, (int)((DataRowView)this.bs.Current)["Sn"]);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if ((int)this.btnEdit.Tag == 2)
            {
                if (cFunctions.NotAllowUser(100304, 0, true)) return;
            }
            if ((int)this.btnEdit.Tag == 20)
            {
                if (cFunctions.NotAllowUser(100302, 0, true)) return;
            }
            fmFactorUpdate ffUpdate;
            ffUpdate = new fmFactorUpdate(0, this.obData);
            ffUpdate.TypeCall = Convert.ToByte(this.btnEdit.Tag.ToString());
            ffUpdate.Text = ((DevExpress.XtraEditors.SimpleButton)sender).Text + " : " + ((DataRowView)this.bs.Current)["sNumber"].ToString();
            ffUpdate.MdiParent = this.MdiParent;
            ffUpdate.Sn = Convert.ToInt32(((DataRowView)this.bs.Current)["Sn"].ToString());
            ffUpdate.Show();
        }

        private void bs_CurrentChanged(object sender, EventArgs e)
        {
            this.SetBtn();
        }

        private void GridViewData_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            if (e.Column.FieldName == "sNumber")
            {
                e.Handled = true;
                string s1 = e.Value1.ToString();
                string s2 = e.Value2.ToString();
                if (s1.Length == 0 || s2.Length == 0)
                {
                    e.Result = s1.Length == 0 ? (s2.Length == 0 ? 0 : -1) : 1;
                    return;
                }
                char x = s1[0];
                char y = s2[0];
                if (char.IsNumber(x) ^ char.IsNumber(y))
                {
                    e.Result = char.IsNumber(x) ? -1 : 1;
                    return;
                }
                else if (!char.IsNumber(x) && !char.IsNumber(y))
                {
                    if (x != y)
                    {
                        e.Result = x > y ? 1 : -1;
                        return;
                    }
                }
                int XVal, YVal;
                if (!int.TryParse(char.IsNumber(x) ? s1 : s1.Remove(0, 1), out XVal) || !int.TryParse(char.IsNumber(y) ? s2 : s2.Remove(0, 1), out YVal))
                {
                    e.Result = string.Compare(s1, s2, StringComparison.Ordinal);
                    return;
                }

                if (XVal > YVal)
                    e.Result = 1;
                else if (XVal < YVal)
                    e.Result = -1;
            }
        }

        private void BtneFactor_Click(object sender, EventArgs e)
        {
            fmeFactorSendData fmSE;
            fmSE = new fmeFactorSendData((int)((DataRowView)this.bs.Current)["Sn"], this.obData);
            fmSE.Text = fmSE.Text + " فاکتور " + ((DataRowView)this.bs.Current)["sNumber"].ToString();
            fmSE.MdiParent = this.MdiParent;
            fmSE.Show();
        }

        private void BtnExcel_Click(object sender, EventArgs e)
        {
            alrato.DeskTop.Global.cFunctions.ExportToExcel(this.GridViewData);
        }

        private void textBoxDateMin_Leave(object sender, EventArgs e)
        {
            alrato.DeskTop.Global.cFunctions.ChecksDate(sender, ((TextEdit)sender).Text, 5, 0, 0);
        }

        private void BtnCopy_Click(object sender, EventArgs e)
        {
            if (cFunctions.NotAllowUser(100301, 0, true)) return;
            if (alrato.DeskTop.Global.cDevMessageBox.Show(3, 0, " آیا بر مبنای فاکتور جاری ، فاکتور جدید صادر شود", string.Empty, string.Empty, true) == DialogResult.No) return;
            using (alrato.DeskTop.Cmn.fmGetCmnData fm = new alrato.DeskTop.Cmn.fmGetCmnData())
            {
                fm.iBitSettingForm = 7;
                fm.DateCaption = "تاریخ فاکتور :";
                fm.iBitSettingDate = 0;
                fm.sDate = alrato.Global.cVariable.sCurrDay.ToString();
                var maxData = this.obData.GetMaxData();
                fm.sNumberMax = maxData.Item1;
                fm.sDateMax = maxData.Item2;
                fm.btnSave_Click = this.btnCopy_Click;
                fm.ShowDialog();
            }
            this.SetBtn();
        }

        private void BtnNumbering_Click(object sender, EventArgs e)
        {
            if (!(this.cBoxStatus.SelectedIndex == 2 && this.rgTypeFactor.SelectedIndex == 0) || !(this.cBoxStatusInSystem.SelectedIndex == 5))
            {
                this.cBoxStatus.SelectedIndexChanged -= new EventHandler(this.btnCall_Click);
                this.rgTypeFactor.SelectedIndexChanged -= new EventHandler(this.btnCall_Click);
                this.cBoxStatusInSystem.SelectedIndexChanged -= new EventHandler(this.btnCall_Click);

                this.cBoxStatus.SelectedIndex = 2;
                this.rgTypeFactor.SelectedIndex = 0;
                this.cBoxStatusInSystem.SelectedIndex = 5;
                this.cBoxStatus.SelectedIndexChanged += new EventHandler(this.btnCall_Click);
                this.rgTypeFactor.SelectedIndexChanged += new EventHandler(this.btnCall_Click);
                this.cBoxStatusInSystem.SelectedIndexChanged += new EventHandler(this.btnCall_Click);
                this.btnCall_Click(this.btnCall, null);
            }

            if (this.dsFactors.dt.Rows.Count == 0) return;

            if (alrato.DeskTop.Global.cDevMessageBox.Show(3, 0, " آیا  " + ((DevExpress.XtraEditors.SimpleButton)sender).Text + " انجام شود ", string.Empty, string.Empty, true) == DialogResult.No)
                return;

            this.GridViewData.ClearSorting();
            this.GridViewData.SortInfo.AddRange(new GridColumnSortInfo[] { 
                new GridColumnSortInfo(this.coliDate, DevExpress.Data.ColumnSortOrder.Ascending), 
                new GridColumnSortInfo(this.csNumber, DevExpress.Data.ColumnSortOrder.Ascending), 
                new GridColumnSortInfo(this.ciNumber, DevExpress.Data.ColumnSortOrder.Ascending) 
            });
            int idateMin = Convert.ToInt32(this.dsFactors.dt.AsEnumerable().Min(row => row["iDate"]));
            int idateMax = Convert.ToInt32(this.dsFactors.dt.AsEnumerable().Max(row => row["iDate"]));
            foreach (DataRow dr in alrato.DeskTop.Cmn.cVariable.dsCmnData.dtLoopBinding.Select("iType = " + 1, "iOrder"))
            {
                this.obData.CheckBindingBeforSetiNumber((byte)dr["iBinding"], (byte)dr["iTypeBinding"], idateMin, idateMax);
                if (this.obData.ErrorNumber != 0)
                    if (alrato.DeskTop.Global.cDevMessageBox.Show(dr["iTypeBinding"].ToString().Contains("0") ? (byte)1 : (byte)3, 0, this.obData.ErrorMessage, this.obData.ErrorMessageBase, string.Empty, false) != DialogResult.Yes) 
                        return;
            }
            this.bs.Position = 0;
            int iRowCount = this.bs.Count;
            int iNumber = this.obData.GetMaxiNumberSending() + 1;
            this.GridViewData.ClearSelection();
            for (int r = 0; r < iRowCount; r++)
            {
                this.GridViewData.FocusedRowHandle = r;
                this.GridViewData.SelectRow(r);
                this.DBGrid.Update();
                this.obData.HeaderData.sNumber = iNumber.ToString();
                this.obData.UpdateData(24, Convert.ToInt32(((DataRowView)this.bs.Current)["Sn"].ToString()), Convert.ToInt64(((DataRowView)this.bs.Current)["iDateLastOp"].ToString()), null);
                if (this.obData.ErrorNumber != 0)
                    break;
                iNumber++;
                this.bs.MoveNext();
                this.GridViewData.ClearSelection();
            }

            if (this.obData.ErrorNumber != 0)
                if (alrato.DeskTop.Global.cDevMessageBox.Show(0, this.obData.ErrorNumber, this.obData.ErrorMessage, this.obData.ErrorMessageBase, string.Empty, false) == DialogResult.No)
                    return;
            this.SetBtn();
        }

        private void cBoxSeason_SelectedIndexChanged(object sender, EventArgs e)
        {
            alrato.DeskTop.Global.cFunctions.SetRangeDate(alrato.Global.cVariable.iTypeDefaultRange, (byte)this.cBoxSeason.SelectedIndex, Convert.ToInt16(alrato.Global.cVariable.sDateNow.ToString().Substring(0, 4)), this.textBoxDateMin, this.textBoxDateMax);
            this.btnCall_Click(this.btnCall, null);
        }

        private void cBoxSeason_Closed(object sender, ClosedEventArgs e)
        {
            string sDateBefor = this.textBoxDateMin.Text;
            string sDateAfter = this.textBoxDateMax.Text;
            alrato.DeskTop.Global.cFunctions.SetRangeDate(alrato.Global.cVariable.iTypeDefaultRange, (byte)this.cBoxSeason.SelectedIndex, Convert.ToInt16(alrato.Global.cVariable.sDateNow.ToString().Substring(0, 4)), this.textBoxDateMin, this.textBoxDateMax);
            if (this.textBoxDateMin.Text.Equals(sDateBefor) && this.textBoxDateMax.Text.Equals(sDateAfter)) return;
            this.btnCall_Click(this.btnCall, null);
        }

        private void BtnNew_Click(object sender, EventArgs e)
        {
            if (cFunctions.NotAllowUser(100301, 0, true)) return;
            byte iPattern = cVariable.dsBaseData.dtPatternsCompany.Rows.Count == 1 ? (byte)cVariable.dsBaseData.dtPatternsCompany.Rows[0]["iPattern"] : (byte)1;
            if (cVariable.dsBaseData.dtPatternsCompany.Rows.Count > 1)
            {
                using (FmPattern fm = new FmPattern())
                {
                    if (fm.ShowDialog() != DialogResult.OK)//انصراف
                        return;
                    iPattern = fm.Sn;
                }
            }
            int[] pt = {1, 4, 7};
            if (Array.Exists(pt, n => n == iPattern))
            {
                fmFactorUpdate fm = new fmFactorUpdate(iPattern, this.obData);
                fm.TypeCall = 1;
                fm.Text = "درج فاکتور جدید";
                fm.MdiParent = this.MdiParent;
                fm.Sn = 0;
                fm.Show();
            }
            if (iPattern == 8)
            {
                fmBillOfLadingUpdate fm = new fmBillOfLadingUpdate(this.obData);
                fm.TypeCall = 1;
                fm.Text = "درج فاکتور جدید";
                fm.MdiParent = this.MdiParent;
                fm.Sn = 0;
                fm.Show();
            }
        }

        private void btnChangeStatus_Click(object sender, EventArgs e)
        {
            using (fmFactorChangeStatus fm = new fmFactorChangeStatus((DataRowView)this.bs.Current, this.obData))
            {
                fm.Text = " تغییر وضعیت فاکتور " + ((DataRowView)this.bs.Current)["sNumber"].ToString();
                if (fm.ShowDialog() != DialogResult.OK)//انصراف
                    return;
            }
            this.bs.CurrencyManager.Refresh();
        }
        #endregion

        #region "Dispose"

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
        #region "Windows Form Designer generated code"

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fmFactor));
            this.bs = new System.Windows.Forms.BindingSource(this.components);
            this.dsFactors = new alrato.DeskTop.eFactor.dsFactor();
            this.DBGrid = new DevExpress.XtraGrid.GridControl();
            this.GridViewData = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.iRowNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colsStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.csNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ciDateMain = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ciNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coliDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coliDateSend = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coliDateLastInquiry = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colsStatusInInquiry = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cCustomersCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cCustomersName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cCustomersNC = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cCustomersECode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cCustomerPostalCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colsType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNationalCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFractPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPriceInc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNetPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ColCashPayment = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReferenceNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTaxID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grpFilter = new DevExpress.XtraEditors.GroupControl();
            this.btnCall = new DevExpress.XtraEditors.SimpleButton();
            this.BtnCopy = new DevExpress.XtraEditors.SimpleButton();
            this.BtnNumbering = new DevExpress.XtraEditors.SimpleButton();
            this.BtneFactor = new DevExpress.XtraEditors.SimpleButton();
            this.btnShowFactor = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.textBoxsNumberMin = new DevExpress.XtraEditors.TextEdit();
            this.textBoxsNumberMax = new DevExpress.XtraEditors.TextEdit();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.cBoxSeason = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textBoxDateMin = new DevExpress.XtraEditors.TextEdit();
            this.textBoxDateMax = new DevExpress.XtraEditors.TextEdit();
            this.cBoxStatusInSystem = new DevExpress.XtraEditors.RadioGroup();
            this.rgTypeFactor = new DevExpress.XtraEditors.RadioGroup();
            this.cBoxStatus = new DevExpress.XtraEditors.RadioGroup();
            this.BtnExcel = new DevExpress.XtraEditors.SimpleButton();
            this.PanelBtns = new DevExpress.XtraEditors.PanelControl();
            this.textBoxsStep = new DevExpress.XtraEditors.MemoEdit();
            this.btnChangeStatus = new DevExpress.XtraEditors.SimpleButton();
            this.btnInInquiryList = new DevExpress.XtraEditors.SimpleButton();
            this.btnSendAll = new DevExpress.XtraEditors.SimpleButton();
            this.btnInInquiry = new DevExpress.XtraEditors.SimpleButton();
            this.btnSend = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnDel = new DevExpress.XtraEditors.SimpleButton();
            this.btnEdit = new DevExpress.XtraEditors.SimpleButton();
            this.btnConfirm = new DevExpress.XtraEditors.SimpleButton();
            this.btnReturn = new DevExpress.XtraEditors.SimpleButton();
            this.btnControls = new DevExpress.XtraEditors.SimpleButton();
            this.BtnNew = new DevExpress.XtraEditors.SimpleButton();
            this.dsMessagess = new alrato.DeskTop.eFactor.dsMessages();
            ((System.ComponentModel.ISupportInitialize)(this.bs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsFactors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DBGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpFilter)).BeginInit();
            this.grpFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxsNumberMin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxsNumberMax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cBoxSeason.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDateMin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDateMax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cBoxStatusInSystem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgTypeFactor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cBoxStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelBtns)).BeginInit();
            this.PanelBtns.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxsStep.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsMessagess)).BeginInit();
            this.SuspendLayout();
            // 
            // bs
            // 
            this.bs.DataMember = "dt";
            this.bs.DataSource = this.dsFactors;
            this.bs.CurrentChanged += new System.EventHandler(this.bs_CurrentChanged);
            this.bs.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.bs_ListChanged);
            this.bs.PositionChanged += new System.EventHandler(this.bs_PositionChanged);
            // 
            // dsFactors
            // 
            this.dsFactors.DataSetName = "dsFactor";
            this.dsFactors.Namespace = "http://tempuri.org/dsFactor.xsd";
            this.dsFactors.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // DBGrid
            // 
            this.DBGrid.AllowRestoreSelectionAndFocusedRow = DevExpress.Utils.DefaultBoolean.True;
            this.DBGrid.DataSource = this.bs;
            this.DBGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DBGrid.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.DBGrid.Font = new System.Drawing.Font("Tahoma", 12F);
            this.DBGrid.Location = new System.Drawing.Point(0, 83);
            this.DBGrid.MainView = this.GridViewData;
            this.DBGrid.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.DBGrid.Name = "DBGrid";
            this.DBGrid.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.DBGrid.Size = new System.Drawing.Size(1288, 422);
            this.DBGrid.TabIndex = 6;
            this.DBGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.GridViewData});
            // 
            // GridViewData
            // 
            this.GridViewData.ActiveFilterEnabled = false;
            this.GridViewData.Appearance.FooterPanel.Options.UseTextOptions = true;
            this.GridViewData.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.GridViewData.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.GridViewData.Appearance.HeaderPanel.Options.UseFont = true;
            this.GridViewData.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.GridViewData.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.GridViewData.Appearance.Row.Options.UseFont = true;
            this.GridViewData.AppearancePrint.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.GridViewData.AppearancePrint.HeaderPanel.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.GridViewData.AppearancePrint.HeaderPanel.Options.UseFont = true;
            this.GridViewData.ColumnPanelRowHeight = 26;
            this.GridViewData.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.iRowNumber,
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn1,
            this.colsStatus,
            this.csNumber,
            this.gridColumn19,
            this.ciDateMain,
            this.ciNumber,
            this.coliDate,
            this.coliDateSend,
            this.coliDateLastInquiry,
            this.colsStatusInInquiry,
            this.cCustomersCode,
            this.gridColumn20,
            this.cCustomersName,
            this.cCustomersNC,
            this.cCustomersECode,
            this.cCustomerPostalCode,
            this.colsType,
            this.colNationalCode,
            this.colFractPrice,
            this.gridColumn5,
            this.gridColumn6,
            this.colPriceInc,
            this.colNetPrice,
            this.ColCashPayment,
            this.gridColumn9,
            this.gridColumn10,
            this.gridColumn11,
            this.gridColumn13,
            this.gridColumn12,
            this.colReferenceNumber,
            this.colTaxID,
            this.gridColumn14,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn15,
            this.gridColumn16,
            this.gridColumn17,
            this.gridColumn18});
            this.GridViewData.CustomizationFormBounds = new System.Drawing.Rectangle(826, 409, 308, 304);
            this.GridViewData.DetailHeight = 306;
            this.GridViewData.GridControl = this.DBGrid;
            this.GridViewData.Name = "GridViewData";
            this.GridViewData.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.GridViewData.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.GridViewData.OptionsBehavior.Editable = false;
            this.GridViewData.OptionsBehavior.ReadOnly = true;
            this.GridViewData.OptionsCustomization.AllowRowSizing = true;
            this.GridViewData.OptionsEditForm.PopupEditFormWidth = 933;
            this.GridViewData.OptionsEditForm.ShowOnDoubleClick = DevExpress.Utils.DefaultBoolean.False;
            this.GridViewData.OptionsFilter.AllowFilterEditor = false;
            this.GridViewData.OptionsFilter.ColumnFilterPopupMode = DevExpress.XtraGrid.Columns.ColumnFilterPopupMode.Excel;
            this.GridViewData.OptionsMenu.EnableGroupRowMenu = true;
            this.GridViewData.OptionsMenu.ShowConditionalFormattingItem = true;
            this.GridViewData.OptionsMenu.ShowFooterItem = true;
            this.GridViewData.OptionsMenu.ShowGroupSummaryEditorItem = true;
            this.GridViewData.OptionsSelection.MultiSelect = true;
            this.GridViewData.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.GridViewData.OptionsView.ColumnAutoWidth = false;
            this.GridViewData.OptionsView.ShowFooter = true;
            this.GridViewData.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.ciNumber, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.GridViewData.EndSorting += new System.EventHandler(this.GridViewData_EndSorting);
            this.GridViewData.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.GridViewData_CustomColumnSort);
            this.GridViewData.DoubleClick += new System.EventHandler(this.GridViewData_DoubleClick);
            // 
            // iRowNumber
            // 
            this.iRowNumber.AppearanceCell.Options.UseTextOptions = true;
            this.iRowNumber.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.iRowNumber.AppearanceHeader.Options.UseFont = true;
            this.iRowNumber.AppearanceHeader.Options.UseTextOptions = true;
            this.iRowNumber.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.iRowNumber.Caption = "ردیف";
            this.iRowNumber.FieldName = "iRowNumber";
            this.iRowNumber.Name = "iRowNumber";
            this.iRowNumber.OptionsColumn.AllowEdit = false;
            this.iRowNumber.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.iRowNumber.OptionsColumn.AllowIncrementalSearch = false;
            this.iRowNumber.OptionsColumn.AllowMove = false;
            this.iRowNumber.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.iRowNumber.OptionsColumn.FixedWidth = true;
            this.iRowNumber.OptionsColumn.ReadOnly = true;
            this.iRowNumber.OptionsColumn.ShowInCustomizationForm = false;
            this.iRowNumber.OptionsColumn.ShowInExpressionEditor = false;
            this.iRowNumber.Visible = true;
            this.iRowNumber.VisibleIndex = 0;
            this.iRowNumber.Width = 58;
            // 
            // gridColumn7
            // 
            this.gridColumn7.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn7.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn7.AppearanceHeader.Options.UseFont = true;
            this.gridColumn7.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn7.Caption = "نوع";
            this.gridColumn7.FieldName = "sNameinty";
            this.gridColumn7.MinWidth = 23;
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.ToolTip = "نوع صورتحساب سامانه ای";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 1;
            this.gridColumn7.Width = 58;
            // 
            // gridColumn8
            // 
            this.gridColumn8.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn8.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn8.AppearanceHeader.Options.UseFont = true;
            this.gridColumn8.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn8.Caption = "الگو";
            this.gridColumn8.FieldName = "sNamePattern";
            this.gridColumn8.MinWidth = 23;
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.ToolTip = "نوع الگوی صورتحساب";
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 2;
            this.gridColumn8.Width = 58;
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceHeader.Options.UseFont = true;
            this.gridColumn1.Caption = "روش تسویه";
            this.gridColumn1.FieldName = "sTypePay";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.ReadOnly = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 9;
            // 
            // colsStatus
            // 
            this.colsStatus.AppearanceCell.Options.UseTextOptions = true;
            this.colsStatus.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colsStatus.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.colsStatus.AppearanceHeader.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.colsStatus.AppearanceHeader.Options.UseFont = true;
            this.colsStatus.AppearanceHeader.Options.UseTextOptions = true;
            this.colsStatus.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colsStatus.Caption = "وضعیت";
            this.colsStatus.FieldName = "sStatus";
            this.colsStatus.Name = "colsStatus";
            this.colsStatus.OptionsColumn.ReadOnly = true;
            this.colsStatus.OptionsFilter.AllowAutoFilter = false;
            this.colsStatus.OptionsFilter.AllowFilter = false;
            this.colsStatus.ToolTip = "وضعیت کنترلی در برنامه کنار";
            this.colsStatus.Visible = true;
            this.colsStatus.VisibleIndex = 3;
            this.colsStatus.Width = 93;
            // 
            // csNumber
            // 
            this.csNumber.AppearanceCell.Options.UseTextOptions = true;
            this.csNumber.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.csNumber.AppearanceHeader.Options.UseFont = true;
            this.csNumber.AppearanceHeader.Options.UseTextOptions = true;
            this.csNumber.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.csNumber.Caption = "شماره فاکتور";
            this.csNumber.FieldName = "sNumber";
            this.csNumber.Name = "csNumber";
            this.csNumber.OptionsColumn.ReadOnly = true;
            this.csNumber.OptionsFilter.AllowAutoFilter = false;
            this.csNumber.OptionsFilter.AllowFilter = false;
            this.csNumber.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            this.csNumber.Visible = true;
            this.csNumber.VisibleIndex = 4;
            this.csNumber.Width = 93;
            // 
            // gridColumn19
            // 
            this.gridColumn19.AppearanceHeader.Options.UseFont = true;
            this.gridColumn19.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn19.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn19.Caption = "سریال";
            this.gridColumn19.FieldName = "Serial";
            this.gridColumn19.Name = "gridColumn19";
            this.gridColumn19.Visible = true;
            this.gridColumn19.VisibleIndex = 5;
            this.gridColumn19.Width = 100;
            // 
            // ciDateMain
            // 
            this.ciDateMain.AppearanceCell.Options.UseTextOptions = true;
            this.ciDateMain.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ciDateMain.AppearanceHeader.Options.UseFont = true;
            this.ciDateMain.AppearanceHeader.Options.UseTextOptions = true;
            this.ciDateMain.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ciDateMain.Caption = "تاریخ بارنامه";
            this.ciDateMain.DisplayFormat.FormatString = "iDate";
            this.ciDateMain.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.ciDateMain.FieldName = "iDateMain";
            this.ciDateMain.Name = "ciDateMain";
            this.ciDateMain.Visible = true;
            this.ciDateMain.VisibleIndex = 6;
            // 
            // ciNumber
            // 
            this.ciNumber.AppearanceCell.Options.UseFont = true;
            this.ciNumber.AppearanceCell.Options.UseTextOptions = true;
            this.ciNumber.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ciNumber.AppearanceHeader.Options.UseFont = true;
            this.ciNumber.AppearanceHeader.Options.UseTextOptions = true;
            this.ciNumber.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ciNumber.Caption = "سریال اعلامی";
            this.ciNumber.FieldName = "iNumber";
            this.ciNumber.MinWidth = 23;
            this.ciNumber.Name = "ciNumber";
            this.ciNumber.ToolTip = "شماره فاکتور یا سریال داخلی در سامانه";
            this.ciNumber.Visible = true;
            this.ciNumber.VisibleIndex = 7;
            this.ciNumber.Width = 105;
            // 
            // coliDate
            // 
            this.coliDate.AppearanceCell.Options.UseFont = true;
            this.coliDate.AppearanceCell.Options.UseTextOptions = true;
            this.coliDate.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.coliDate.AppearanceHeader.Options.UseFont = true;
            this.coliDate.AppearanceHeader.Options.UseTextOptions = true;
            this.coliDate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.coliDate.Caption = "تاریخ فاکتور";
            this.coliDate.DisplayFormat.FormatString = "iDate";
            this.coliDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.coliDate.FieldName = "iDate";
            this.coliDate.MinWidth = 23;
            this.coliDate.Name = "coliDate";
            this.coliDate.Visible = true;
            this.coliDate.VisibleIndex = 8;
            this.coliDate.Width = 93;
            // 
            // coliDateSend
            // 
            this.coliDateSend.AppearanceCell.Options.UseTextOptions = true;
            this.coliDateSend.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.coliDateSend.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.coliDateSend.AppearanceHeader.Options.UseFont = true;
            this.coliDateSend.AppearanceHeader.Options.UseTextOptions = true;
            this.coliDateSend.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.coliDateSend.Caption = "تاریخ ارسال به سامانه";
            this.coliDateSend.DisplayFormat.FormatString = "TimeStamp";
            this.coliDateSend.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.coliDateSend.FieldName = "iDateSend";
            this.coliDateSend.Name = "coliDateSend";
            this.coliDateSend.Visible = true;
            this.coliDateSend.VisibleIndex = 12;
            this.coliDateSend.Width = 146;
            // 
            // coliDateLastInquiry
            // 
            this.coliDateLastInquiry.AppearanceCell.Options.UseTextOptions = true;
            this.coliDateLastInquiry.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.coliDateLastInquiry.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.coliDateLastInquiry.AppearanceHeader.Options.UseFont = true;
            this.coliDateLastInquiry.AppearanceHeader.Options.UseTextOptions = true;
            this.coliDateLastInquiry.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.coliDateLastInquiry.Caption = "تاریخ آخربن استعلام";
            this.coliDateLastInquiry.DisplayFormat.FormatString = "TimeStamp";
            this.coliDateLastInquiry.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.coliDateLastInquiry.FieldName = "iDateLastInquiry";
            this.coliDateLastInquiry.Name = "coliDateLastInquiry";
            this.coliDateLastInquiry.OptionsColumn.ReadOnly = true;
            this.coliDateLastInquiry.OptionsFilter.AllowAutoFilter = false;
            this.coliDateLastInquiry.OptionsFilter.AllowFilter = false;
            this.coliDateLastInquiry.Visible = true;
            this.coliDateLastInquiry.VisibleIndex = 13;
            this.coliDateLastInquiry.Width = 146;
            // 
            // colsStatusInInquiry
            // 
            this.colsStatusInInquiry.AppearanceCell.Options.UseTextOptions = true;
            this.colsStatusInInquiry.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colsStatusInInquiry.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.colsStatusInInquiry.AppearanceHeader.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.colsStatusInInquiry.AppearanceHeader.Options.UseFont = true;
            this.colsStatusInInquiry.AppearanceHeader.Options.UseTextOptions = true;
            this.colsStatusInInquiry.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colsStatusInInquiry.Caption = "وضعیت در آخرین استعلام";
            this.colsStatusInInquiry.FieldName = "sStatusInInquiry";
            this.colsStatusInInquiry.Name = "colsStatusInInquiry";
            this.colsStatusInInquiry.OptionsColumn.ReadOnly = true;
            this.colsStatusInInquiry.OptionsFilter.AllowAutoFilter = false;
            this.colsStatusInInquiry.OptionsFilter.AllowFilter = false;
            this.colsStatusInInquiry.Visible = true;
            this.colsStatusInInquiry.VisibleIndex = 11;
            this.colsStatusInInquiry.Width = 128;
            // 
            // cCustomersCode
            // 
            this.cCustomersCode.AppearanceCell.Options.UseTextOptions = true;
            this.cCustomersCode.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.cCustomersCode.AppearanceHeader.Options.UseFont = true;
            this.cCustomersCode.AppearanceHeader.Options.UseTextOptions = true;
            this.cCustomersCode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.cCustomersCode.Caption = "کد مشتری";
            this.cCustomersCode.CustomizationCaption = "کد داخلی";
            this.cCustomersCode.FieldName = "sCodeCustomer";
            this.cCustomersCode.MinWidth = 23;
            this.cCustomersCode.Name = "cCustomersCode";
            this.cCustomersCode.ToolTip = "کد داخلی مشتری";
            this.cCustomersCode.Visible = true;
            this.cCustomersCode.VisibleIndex = 16;
            this.cCustomersCode.Width = 105;
            // 
            // gridColumn20
            // 
            this.gridColumn20.AppearanceHeader.Options.UseFont = true;
            this.gridColumn20.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn20.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn20.Caption = "کد شعبه";
            this.gridColumn20.FieldName = "sCodeBranch";
            this.gridColumn20.Name = "gridColumn20";
            this.gridColumn20.Visible = true;
            this.gridColumn20.VisibleIndex = 18;
            this.gridColumn20.Width = 100;
            // 
            // cCustomersName
            // 
            this.cCustomersName.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.cCustomersName.AppearanceHeader.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.cCustomersName.AppearanceHeader.Options.UseFont = true;
            this.cCustomersName.AppearanceHeader.Options.UseTextOptions = true;
            this.cCustomersName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.cCustomersName.Caption = "نام مشتری";
            this.cCustomersName.FieldName = "sName";
            this.cCustomersName.Name = "cCustomersName";
            this.cCustomersName.OptionsColumn.ReadOnly = true;
            this.cCustomersName.OptionsFilter.AllowAutoFilter = false;
            this.cCustomersName.OptionsFilter.AllowFilter = false;
            this.cCustomersName.Visible = true;
            this.cCustomersName.VisibleIndex = 17;
            this.cCustomersName.Width = 385;
            // 
            // cCustomersNC
            // 
            this.cCustomersNC.AppearanceCell.Options.UseTextOptions = true;
            this.cCustomersNC.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.cCustomersNC.AppearanceHeader.Options.UseFont = true;
            this.cCustomersNC.AppearanceHeader.Options.UseTextOptions = true;
            this.cCustomersNC.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.cCustomersNC.Caption = "شناسه ملی";
            this.cCustomersNC.FieldName = "NationalCode";
            this.cCustomersNC.MinWidth = 23;
            this.cCustomersNC.Name = "cCustomersNC";
            this.cCustomersNC.ToolTip = "کد یا شناسه ملی مشتری";
            this.cCustomersNC.Visible = true;
            this.cCustomersNC.VisibleIndex = 19;
            this.cCustomersNC.Width = 150;
            // 
            // cCustomersECode
            // 
            this.cCustomersECode.AppearanceCell.Options.UseTextOptions = true;
            this.cCustomersECode.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.cCustomersECode.AppearanceHeader.Options.UseFont = true;
            this.cCustomersECode.AppearanceHeader.Options.UseTextOptions = true;
            this.cCustomersECode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.cCustomersECode.Caption = "کد اقتصادی";
            this.cCustomersECode.FieldName = "eCode";
            this.cCustomersECode.MinWidth = 23;
            this.cCustomersECode.Name = "cCustomersECode";
            this.cCustomersECode.ToolTip = "کد اقتصادی";
            this.cCustomersECode.Visible = true;
            this.cCustomersECode.VisibleIndex = 20;
            this.cCustomersECode.Width = 150;
            // 
            // cCustomerPostalCode
            // 
            this.cCustomerPostalCode.AppearanceCell.Options.UseTextOptions = true;
            this.cCustomerPostalCode.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.cCustomerPostalCode.AppearanceHeader.Options.UseFont = true;
            this.cCustomerPostalCode.AppearanceHeader.Options.UseTextOptions = true;
            this.cCustomerPostalCode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.cCustomerPostalCode.Caption = "کد پستی";
            this.cCustomerPostalCode.FieldName = "PostalCode";
            this.cCustomerPostalCode.MinWidth = 23;
            this.cCustomerPostalCode.Name = "cCustomerPostalCode";
            this.cCustomerPostalCode.Visible = true;
            this.cCustomerPostalCode.VisibleIndex = 21;
            this.cCustomerPostalCode.Width = 99;
            // 
            // colsType
            // 
            this.colsType.AppearanceCell.Options.UseTextOptions = true;
            this.colsType.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colsType.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.colsType.AppearanceHeader.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.colsType.AppearanceHeader.Options.UseFont = true;
            this.colsType.AppearanceHeader.Options.UseTextOptions = true;
            this.colsType.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colsType.Caption = "نوع / وضعیت در سامانه";
            this.colsType.FieldName = "sType";
            this.colsType.Name = "colsType";
            this.colsType.OptionsColumn.ReadOnly = true;
            this.colsType.OptionsFilter.AllowAutoFilter = false;
            this.colsType.OptionsFilter.AllowFilter = false;
            this.colsType.ToolTip = "اطلاعات سامانه ای فاکتور";
            this.colsType.Visible = true;
            this.colsType.VisibleIndex = 10;
            this.colsType.Width = 222;
            // 
            // colNationalCode
            // 
            this.colNationalCode.AppearanceCell.Options.UseTextOptions = true;
            this.colNationalCode.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colNationalCode.AppearanceHeader.Options.UseFont = true;
            this.colNationalCode.AppearanceHeader.Options.UseTextOptions = true;
            this.colNationalCode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colNationalCode.Caption = "مبلغ ناخالص";
            this.colNationalCode.DisplayFormat.FormatString = "Number";
            this.colNationalCode.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colNationalCode.FieldName = "TotalPrice";
            this.colNationalCode.Name = "colNationalCode";
            this.colNationalCode.OptionsColumn.ReadOnly = true;
            this.colNationalCode.OptionsFilter.AllowAutoFilter = false;
            this.colNationalCode.OptionsFilter.AllowFilter = false;
            this.colNationalCode.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.colNationalCode.ToolTip = "حاصل تعداد در نرخ کالا";
            this.colNationalCode.Visible = true;
            this.colNationalCode.VisibleIndex = 29;
            this.colNationalCode.Width = 140;
            // 
            // colFractPrice
            // 
            this.colFractPrice.AppearanceCell.Options.UseTextOptions = true;
            this.colFractPrice.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colFractPrice.AppearanceHeader.Options.UseFont = true;
            this.colFractPrice.AppearanceHeader.Options.UseTextOptions = true;
            this.colFractPrice.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colFractPrice.Caption = "مبلغ نخفیف";
            this.colFractPrice.DisplayFormat.FormatString = "Number";
            this.colFractPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colFractPrice.FieldName = "FractPrice";
            this.colFractPrice.Name = "colFractPrice";
            this.colFractPrice.OptionsColumn.ReadOnly = true;
            this.colFractPrice.OptionsFilter.AllowFilter = false;
            this.colFractPrice.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.colFractPrice.Visible = true;
            this.colFractPrice.VisibleIndex = 30;
            this.colFractPrice.Width = 111;
            // 
            // gridColumn5
            // 
            this.gridColumn5.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn5.AppearanceHeader.Options.UseFont = true;
            this.gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn5.Caption = "مبلغ مالیات";
            this.gridColumn5.DisplayFormat.FormatString = "Number";
            this.gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gridColumn5.FieldName = "Tax";
            this.gridColumn5.MinWidth = 23;
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.gridColumn5.ToolTip = "مبلغ مالیات بر ارزش افزوده";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 31;
            this.gridColumn5.Width = 111;
            // 
            // gridColumn6
            // 
            this.gridColumn6.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn6.AppearanceHeader.Options.UseFont = true;
            this.gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn6.Caption = "سایر کسور";
            this.gridColumn6.DisplayFormat.FormatString = "Number";
            this.gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gridColumn6.FieldName = "LegalDec";
            this.gridColumn6.MinWidth = 23;
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.gridColumn6.ToolTip = "سایر کسور قانونی";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 32;
            this.gridColumn6.Width = 82;
            // 
            // colPriceInc
            // 
            this.colPriceInc.AppearanceCell.Options.UseTextOptions = true;
            this.colPriceInc.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colPriceInc.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.colPriceInc.AppearanceHeader.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.colPriceInc.AppearanceHeader.Options.UseFont = true;
            this.colPriceInc.AppearanceHeader.Options.UseTextOptions = true;
            this.colPriceInc.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPriceInc.Caption = "سایر اضافات";
            this.colPriceInc.DisplayFormat.FormatString = "Number";
            this.colPriceInc.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colPriceInc.FieldName = "LegalInc";
            this.colPriceInc.Name = "colPriceInc";
            this.colPriceInc.OptionsColumn.ReadOnly = true;
            this.colPriceInc.OptionsFilter.AllowAutoFilter = false;
            this.colPriceInc.OptionsFilter.AllowFilter = false;
            this.colPriceInc.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.colPriceInc.ToolTip = "سایر اضافات قانونی";
            this.colPriceInc.Visible = true;
            this.colPriceInc.VisibleIndex = 33;
            this.colPriceInc.Width = 82;
            // 
            // colNetPrice
            // 
            this.colNetPrice.AppearanceCell.Options.UseTextOptions = true;
            this.colNetPrice.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colNetPrice.AppearanceHeader.Options.UseFont = true;
            this.colNetPrice.AppearanceHeader.Options.UseTextOptions = true;
            this.colNetPrice.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colNetPrice.Caption = "مبلغ کل";
            this.colNetPrice.DisplayFormat.FormatString = "Number";
            this.colNetPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colNetPrice.FieldName = "NetPrice";
            this.colNetPrice.Name = "colNetPrice";
            this.colNetPrice.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.colNetPrice.ToolTip = "مبلغ پرداختی بر عهده مشتری";
            this.colNetPrice.Visible = true;
            this.colNetPrice.VisibleIndex = 34;
            this.colNetPrice.Width = 140;
            // 
            // ColCashPayment
            // 
            this.ColCashPayment.AppearanceCell.Options.UseTextOptions = true;
            this.ColCashPayment.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.ColCashPayment.AppearanceHeader.Options.UseFont = true;
            this.ColCashPayment.AppearanceHeader.Options.UseTextOptions = true;
            this.ColCashPayment.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ColCashPayment.Caption = "دریافت نقدی";
            this.ColCashPayment.DisplayFormat.FormatString = "Number";
            this.ColCashPayment.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.ColCashPayment.FieldName = "CashPayment";
            this.ColCashPayment.Name = "ColCashPayment";
            this.ColCashPayment.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.ColCashPayment.ToolTip = "مبلغ نقدی دریافت شده از مشتری";
            this.ColCashPayment.Visible = true;
            this.ColCashPayment.VisibleIndex = 35;
            this.ColCashPayment.Width = 140;
            // 
            // gridColumn9
            // 
            this.gridColumn9.AppearanceHeader.Options.UseFont = true;
            this.gridColumn9.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn9.Caption = "کد گمرک";
            this.gridColumn9.FieldName = "scc";
            this.gridColumn9.MinWidth = 23;
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 38;
            this.gridColumn9.Width = 87;
            // 
            // gridColumn10
            // 
            this.gridColumn10.AppearanceHeader.Options.UseFont = true;
            this.gridColumn10.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn10.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn10.Caption = "شماره کوتاژ";
            this.gridColumn10.FieldName = "cdcn";
            this.gridColumn10.MinWidth = 23;
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 36;
            this.gridColumn10.Width = 117;
            // 
            // gridColumn11
            // 
            this.gridColumn11.AppearanceHeader.Options.UseFont = true;
            this.gridColumn11.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn11.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn11.Caption = "تاریخ کوتاژ";
            this.gridColumn11.DisplayFormat.FormatString = "iDate";
            this.gridColumn11.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gridColumn11.FieldName = "cdcd";
            this.gridColumn11.MinWidth = 23;
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 37;
            this.gridColumn11.Width = 117;
            // 
            // gridColumn13
            // 
            this.gridColumn13.AppearanceHeader.Options.UseFont = true;
            this.gridColumn13.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn13.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn13.Caption = "نوع ارز";
            this.gridColumn13.FieldName = "cut";
            this.gridColumn13.MinWidth = 23;
            this.gridColumn13.Name = "gridColumn13";
            this.gridColumn13.Visible = true;
            this.gridColumn13.VisibleIndex = 39;
            this.gridColumn13.Width = 87;
            // 
            // gridColumn12
            // 
            this.gridColumn12.AppearanceHeader.Options.UseFont = true;
            this.gridColumn12.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn12.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn12.Caption = "نرخ برابری ارز با ریال";
            this.gridColumn12.DisplayFormat.FormatString = "Number";
            this.gridColumn12.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gridColumn12.FieldName = "exr";
            this.gridColumn12.MinWidth = 23;
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.Visible = true;
            this.gridColumn12.VisibleIndex = 40;
            this.gridColumn12.Width = 140;
            // 
            // colReferenceNumber
            // 
            this.colReferenceNumber.AppearanceCell.Options.UseTextOptions = true;
            this.colReferenceNumber.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colReferenceNumber.AppearanceHeader.Options.UseFont = true;
            this.colReferenceNumber.AppearanceHeader.Options.UseTextOptions = true;
            this.colReferenceNumber.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colReferenceNumber.Caption = "رسید یکتای دریافت صورت حساب";
            this.colReferenceNumber.FieldName = "ReferenceNumber";
            this.colReferenceNumber.Name = "colReferenceNumber";
            this.colReferenceNumber.Visible = true;
            this.colReferenceNumber.VisibleIndex = 41;
            this.colReferenceNumber.Width = 268;
            // 
            // colTaxID
            // 
            this.colTaxID.AppearanceCell.Options.UseTextOptions = true;
            this.colTaxID.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colTaxID.AppearanceHeader.Options.UseFont = true;
            this.colTaxID.AppearanceHeader.Options.UseTextOptions = true;
            this.colTaxID.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colTaxID.Caption = "شماره منحصر به فرد مالیاتی";
            this.colTaxID.FieldName = "TaxID";
            this.colTaxID.Name = "colTaxID";
            this.colTaxID.ToolTip = "شماره یکتای فاکتور در سامانه";
            this.colTaxID.Visible = true;
            this.colTaxID.VisibleIndex = 14;
            this.colTaxID.Width = 198;
            // 
            // gridColumn14
            // 
            this.gridColumn14.AppearanceHeader.Options.UseFont = true;
            this.gridColumn14.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn14.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn14.Caption = "فاکتور مرجع";
            this.gridColumn14.FieldName = "irtaxid";
            this.gridColumn14.MinWidth = 23;
            this.gridColumn14.Name = "gridColumn14";
            this.gridColumn14.ToolTip = "شماره منحصر به فرد مالیاتی مرجع";
            this.gridColumn14.Visible = true;
            this.gridColumn14.VisibleIndex = 15;
            this.gridColumn14.Width = 198;
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn2.AppearanceHeader.Options.UseFont = true;
            this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.Caption = "شهر مبدا";
            this.gridColumn2.FieldName = "OCity";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 25;
            this.gridColumn2.Width = 150;
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn3.AppearanceHeader.Options.UseFont = true;
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.Caption = "شهر مقصد";
            this.gridColumn3.FieldName = "DCity";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 27;
            this.gridColumn3.Width = 150;
            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn4.AppearanceHeader.Options.UseFont = true;
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.Caption = "کد ملی راننده";
            this.gridColumn4.FieldName = "NationlIDDriver";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 23;
            this.gridColumn4.Width = 150;
            // 
            // gridColumn15
            // 
            this.gridColumn15.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn15.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn15.AppearanceHeader.Options.UseFont = true;
            this.gridColumn15.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn15.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn15.Caption = "کد  / شناسه ملی فرستنده";
            this.gridColumn15.FieldName = "NationlIDSender";
            this.gridColumn15.Name = "gridColumn15";
            this.gridColumn15.Visible = true;
            this.gridColumn15.VisibleIndex = 24;
            this.gridColumn15.Width = 150;
            // 
            // gridColumn16
            // 
            this.gridColumn16.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn16.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn16.AppearanceHeader.Options.UseFont = true;
            this.gridColumn16.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn16.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn16.Caption = "کد  / شناسه ملی گیرنده";
            this.gridColumn16.FieldName = "NationlIDReceiver";
            this.gridColumn16.Name = "gridColumn16";
            this.gridColumn16.Visible = true;
            this.gridColumn16.VisibleIndex = 26;
            this.gridColumn16.Width = 150;
            // 
            // gridColumn17
            // 
            this.gridColumn17.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn17.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn17.AppearanceHeader.Options.UseFont = true;
            this.gridColumn17.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn17.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn17.Caption = "Vin خودرو";
            this.gridColumn17.FieldName = "cno";
            this.gridColumn17.Name = "gridColumn17";
            this.gridColumn17.Visible = true;
            this.gridColumn17.VisibleIndex = 22;
            this.gridColumn17.Width = 150;
            // 
            // gridColumn18
            // 
            this.gridColumn18.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn18.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn18.AppearanceHeader.Options.UseFont = true;
            this.gridColumn18.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn18.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn18.Caption = "وزن خالص";
            this.gridColumn18.FieldName = "tonw";
            this.gridColumn18.Name = "gridColumn18";
            this.gridColumn18.Visible = true;
            this.gridColumn18.VisibleIndex = 28;
            this.gridColumn18.Width = 150;
            // 
            // grpFilter
            // 
            this.grpFilter.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.grpFilter.AppearanceCaption.Options.UseFont = true;
            this.grpFilter.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.grpFilter.Controls.Add(this.btnCall);
            this.grpFilter.Controls.Add(this.BtnCopy);
            this.grpFilter.Controls.Add(this.BtnNumbering);
            this.grpFilter.Controls.Add(this.BtneFactor);
            this.grpFilter.Controls.Add(this.btnShowFactor);
            this.grpFilter.Controls.Add(this.btnPrint);
            this.grpFilter.Controls.Add(this.panelControl3);
            this.grpFilter.Controls.Add(this.panelControl2);
            this.grpFilter.Controls.Add(this.cBoxStatusInSystem);
            this.grpFilter.Controls.Add(this.rgTypeFactor);
            this.grpFilter.Controls.Add(this.cBoxStatus);
            this.grpFilter.Controls.Add(this.BtnExcel);
            this.grpFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpFilter.GroupStyle = DevExpress.Utils.GroupStyle.Light;
            this.grpFilter.Location = new System.Drawing.Point(0, 0);
            this.grpFilter.Margin = new System.Windows.Forms.Padding(4);
            this.grpFilter.Name = "grpFilter";
            this.grpFilter.Size = new System.Drawing.Size(1288, 83);
            this.grpFilter.TabIndex = 4;
            // 
            // btnCall
            // 
            this.btnCall.Appearance.Options.UseTextOptions = true;
            this.btnCall.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnCall.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCall.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.btnCall.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnCall.ImageOptions.SvgImage")));
            this.btnCall.Location = new System.Drawing.Point(420, 0);
            this.btnCall.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnCall.Name = "btnCall";
            this.btnCall.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.btnCall.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnCall.Size = new System.Drawing.Size(198, 83);
            this.btnCall.TabIndex = 18;
            this.btnCall.Text = "بازخوانی";
            this.btnCall.Click += new System.EventHandler(this.btnCall_Click);
            // 
            // BtnCopy
            // 
            this.BtnCopy.Appearance.Options.UseTextOptions = true;
            this.BtnCopy.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BtnCopy.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BtnCopy.Dock = System.Windows.Forms.DockStyle.Left;
            this.BtnCopy.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.BtnCopy.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("BtnCopy.ImageOptions.SvgImage")));
            this.BtnCopy.Location = new System.Drawing.Point(350, 0);
            this.BtnCopy.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.BtnCopy.Name = "BtnCopy";
            this.BtnCopy.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.BtnCopy.Size = new System.Drawing.Size(70, 83);
            this.BtnCopy.TabIndex = 113;
            this.BtnCopy.Text = "تکثیر فاکتور";
            this.BtnCopy.ToolTip = "کپی از فاکتور جاری در فاکتور جدید";
            this.BtnCopy.Visible = false;
            this.BtnCopy.Click += new System.EventHandler(this.BtnCopy_Click);
            // 
            // BtnNumbering
            // 
            this.BtnNumbering.Appearance.Options.UseTextOptions = true;
            this.BtnNumbering.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BtnNumbering.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BtnNumbering.Dock = System.Windows.Forms.DockStyle.Left;
            this.BtnNumbering.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.BtnNumbering.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("BtnNumbering.ImageOptions.SvgImage")));
            this.BtnNumbering.Location = new System.Drawing.Point(280, 0);
            this.BtnNumbering.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.BtnNumbering.Name = "BtnNumbering";
            this.BtnNumbering.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.BtnNumbering.Size = new System.Drawing.Size(70, 83);
            this.BtnNumbering.TabIndex = 114;
            this.BtnNumbering.Text = "شماره گذاری";
            this.BtnNumbering.ToolTip = "شماره دهی مجدد فاکتورها";
            this.BtnNumbering.Visible = false;
            this.BtnNumbering.Click += new System.EventHandler(this.BtnNumbering_Click);
            // 
            // BtneFactor
            // 
            this.BtneFactor.Appearance.Options.UseTextOptions = true;
            this.BtneFactor.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BtneFactor.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BtneFactor.Dock = System.Windows.Forms.DockStyle.Left;
            this.BtneFactor.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.BtneFactor.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("BtneFactor.ImageOptions.SvgImage")));
            this.BtneFactor.Location = new System.Drawing.Point(210, 0);
            this.BtneFactor.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.BtneFactor.Name = "BtneFactor";
            this.BtneFactor.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.BtneFactor.Size = new System.Drawing.Size(70, 83);
            this.BtneFactor.TabIndex = 113;
            this.BtneFactor.Text = "فنی ارسال";
            this.BtneFactor.ToolTip = "اطلاعات الکترونیکی فاکتور ارسالی به سامانه";
            this.BtneFactor.Visible = false;
            this.BtneFactor.Click += new System.EventHandler(this.BtneFactor_Click);
            // 
            // btnShowFactor
            // 
            this.btnShowFactor.Appearance.Options.UseTextOptions = true;
            this.btnShowFactor.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnShowFactor.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.btnShowFactor.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnShowFactor.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.btnShowFactor.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnShowFactor.ImageOptions.SvgImage")));
            this.btnShowFactor.Location = new System.Drawing.Point(140, 0);
            this.btnShowFactor.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnShowFactor.Name = "btnShowFactor";
            this.btnShowFactor.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.btnShowFactor.Size = new System.Drawing.Size(70, 83);
            this.btnShowFactor.TabIndex = 16;
            this.btnShowFactor.Text = "مشاهده";
            this.btnShowFactor.ToolTip = "مشاهده ریز اطلاعات فاکتور انتخاب شده";
            this.btnShowFactor.Click += new System.EventHandler(this.btnShowFactor_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Appearance.Options.UseTextOptions = true;
            this.btnPrint.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnPrint.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.btnPrint.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnPrint.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.btnPrint.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnPrint.ImageOptions.SvgImage")));
            this.btnPrint.Location = new System.Drawing.Point(70, 0);
            this.btnPrint.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.btnPrint.Size = new System.Drawing.Size(70, 83);
            this.btnPrint.TabIndex = 110;
            this.btnPrint.Text = "چاپ";
            this.btnPrint.ToolTip = "چاپ فاکتور ردیف انتخابی";
            this.btnPrint.Visible = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.labelControl2);
            this.panelControl3.Controls.Add(this.textBoxsNumberMin);
            this.panelControl3.Controls.Add(this.textBoxsNumberMax);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelControl3.Location = new System.Drawing.Point(618, 0);
            this.panelControl3.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(100, 83);
            this.panelControl3.TabIndex = 108;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl2.Location = new System.Drawing.Point(2, 2);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(96, 25);
            this.labelControl2.TabIndex = 104;
            this.labelControl2.Text = "شماره فاکتور";
            // 
            // textBoxsNumberMin
            // 
            this.textBoxsNumberMin.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.textBoxsNumberMin.Location = new System.Drawing.Point(2, 27);
            this.textBoxsNumberMin.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.textBoxsNumberMin.Name = "textBoxsNumberMin";
            this.textBoxsNumberMin.Properties.Appearance.Options.UseTextOptions = true;
            this.textBoxsNumberMin.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textBoxsNumberMin.Properties.AutoHeight = false;
            this.textBoxsNumberMin.Properties.Name = "textBoxsNumberMin";
            this.textBoxsNumberMin.Size = new System.Drawing.Size(96, 27);
            this.textBoxsNumberMin.TabIndex = 102;
            this.textBoxsNumberMin.ToolTip = "شماره فاکتور شروع";
            // 
            // textBoxsNumberMax
            // 
            this.textBoxsNumberMax.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.textBoxsNumberMax.Location = new System.Drawing.Point(2, 54);
            this.textBoxsNumberMax.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.textBoxsNumberMax.Name = "textBoxsNumberMax";
            this.textBoxsNumberMax.Properties.Appearance.Options.UseTextOptions = true;
            this.textBoxsNumberMax.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textBoxsNumberMax.Properties.AutoHeight = false;
            this.textBoxsNumberMax.Size = new System.Drawing.Size(96, 27);
            this.textBoxsNumberMax.TabIndex = 103;
            this.textBoxsNumberMax.ToolTip = "شماره فاکتور پایان";
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.cBoxSeason);
            this.panelControl2.Controls.Add(this.textBoxDateMin);
            this.panelControl2.Controls.Add(this.textBoxDateMax);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelControl2.Location = new System.Drawing.Point(718, 0);
            this.panelControl2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(100, 83);
            this.panelControl2.TabIndex = 107;
            // 
            // cBoxSeason
            // 
            this.cBoxSeason.Dock = System.Windows.Forms.DockStyle.Top;
            this.cBoxSeason.Location = new System.Drawing.Point(2, 2);
            this.cBoxSeason.Name = "cBoxSeason";
            this.cBoxSeason.Properties.AutoComplete = false;
            this.cBoxSeason.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cBoxSeason.Properties.Items.AddRange(new object[] {
            "بهار",
            "تابستان",
            "پاییز",
            "زمستان"});
            this.cBoxSeason.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cBoxSeason.Size = new System.Drawing.Size(96, 20);
            this.cBoxSeason.TabIndex = 19;
            this.cBoxSeason.SelectedIndexChanged += new System.EventHandler(this.cBoxSeason_SelectedIndexChanged);
            this.cBoxSeason.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.cBoxSeason_Closed);
            // 
            // textBoxDateMin
            // 
            this.textBoxDateMin.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.textBoxDateMin.EditValue = "____/__/__";
            this.textBoxDateMin.Location = new System.Drawing.Point(2, 27);
            this.textBoxDateMin.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.textBoxDateMin.Name = "textBoxDateMin";
            this.textBoxDateMin.Properties.Appearance.Options.UseTextOptions = true;
            this.textBoxDateMin.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textBoxDateMin.Properties.AutoHeight = false;
            this.textBoxDateMin.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.SimpleMaskManager));
            this.textBoxDateMin.Properties.MaskSettings.Set("mask", "9999/99/99");
            this.textBoxDateMin.Properties.MaskSettings.Set("ignoreMaskBlank", true);
            this.textBoxDateMin.Properties.MaskSettings.Set("saveLiterals", true);
            this.textBoxDateMin.Properties.MaskSettings.Set("culture", "");
            this.textBoxDateMin.Properties.NullText = "    /  /";
            this.textBoxDateMin.Properties.UseMaskAsDisplayFormat = true;
            this.textBoxDateMin.Size = new System.Drawing.Size(96, 27);
            this.textBoxDateMin.TabIndex = 15;
            this.textBoxDateMin.ToolTip = "تاریخ شروع";
            this.textBoxDateMin.Leave += new System.EventHandler(this.textBoxDateMin_Leave);
            // 
            // textBoxDateMax
            // 
            this.textBoxDateMax.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.textBoxDateMax.EditValue = "____/__/__";
            this.textBoxDateMax.Location = new System.Drawing.Point(2, 54);
            this.textBoxDateMax.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.textBoxDateMax.Name = "textBoxDateMax";
            this.textBoxDateMax.Properties.Appearance.Options.UseTextOptions = true;
            this.textBoxDateMax.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textBoxDateMax.Properties.AutoHeight = false;
            this.textBoxDateMax.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.SimpleMaskManager));
            this.textBoxDateMax.Properties.MaskSettings.Set("mask", "9999/99/99");
            this.textBoxDateMax.Properties.MaskSettings.Set("ignoreMaskBlank", true);
            this.textBoxDateMax.Properties.MaskSettings.Set("saveLiterals", true);
            this.textBoxDateMax.Properties.MaskSettings.Set("culture", "");
            this.textBoxDateMax.Properties.NullText = "    /  /";
            this.textBoxDateMax.Properties.UseMaskAsDisplayFormat = true;
            this.textBoxDateMax.Size = new System.Drawing.Size(96, 27);
            this.textBoxDateMax.TabIndex = 16;
            this.textBoxDateMax.ToolTip = "تاریخ پایان";
            this.textBoxDateMax.Leave += new System.EventHandler(this.textBoxDateMin_Leave);
            // 
            // cBoxStatusInSystem
            // 
            this.cBoxStatusInSystem.Dock = System.Windows.Forms.DockStyle.Right;
            this.cBoxStatusInSystem.Location = new System.Drawing.Point(818, 0);
            this.cBoxStatusInSystem.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cBoxStatusInSystem.Name = "cBoxStatusInSystem";
            this.cBoxStatusInSystem.Properties.Columns = 2;
            this.cBoxStatusInSystem.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "همه"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "ارسال نشده"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "بدون استعلام"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "استعلام با خطا "),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "ارسال موفق"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "آماده ارسال")});
            this.cBoxStatusInSystem.Size = new System.Drawing.Size(220, 83);
            this.cBoxStatusInSystem.TabIndex = 104;
            this.cBoxStatusInSystem.ToolTip = "وضعیت در سامانه";
            // 
            // rgTypeFactor
            // 
            this.rgTypeFactor.Dock = System.Windows.Forms.DockStyle.Right;
            this.rgTypeFactor.Location = new System.Drawing.Point(1038, 0);
            this.rgTypeFactor.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.rgTypeFactor.Name = "rgTypeFactor";
            this.rgTypeFactor.Properties.Columns = 2;
            this.rgTypeFactor.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "همه "),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, " اصلی"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, " اصلاحی"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "ابطالی"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "برگشتی"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "تغییرات")});
            this.rgTypeFactor.Size = new System.Drawing.Size(160, 83);
            this.rgTypeFactor.TabIndex = 109;
            this.rgTypeFactor.ToolTip = "نوع فاکتور";
            // 
            // cBoxStatus
            // 
            this.cBoxStatus.Dock = System.Windows.Forms.DockStyle.Right;
            this.cBoxStatus.Location = new System.Drawing.Point(1198, 0);
            this.cBoxStatus.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cBoxStatus.Name = "cBoxStatus";
            this.cBoxStatus.Properties.Columns = 1;
            this.cBoxStatus.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "همه"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "ثبت اولیه"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "تایید")});
            this.cBoxStatus.Size = new System.Drawing.Size(90, 83);
            this.cBoxStatus.TabIndex = 105;
            this.cBoxStatus.ToolTip = "وضعیت فاکتور";
            // 
            // BtnExcel
            // 
            this.BtnExcel.Dock = System.Windows.Forms.DockStyle.Left;
            this.BtnExcel.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.BtnExcel.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("BtnExcel.ImageOptions.SvgImage")));
            this.BtnExcel.Location = new System.Drawing.Point(0, 0);
            this.BtnExcel.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.BtnExcel.Name = "BtnExcel";
            this.BtnExcel.Padding = new System.Windows.Forms.Padding(0, 2, 0, 5);
            this.BtnExcel.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.BtnExcel.Size = new System.Drawing.Size(70, 83);
            this.BtnExcel.TabIndex = 114;
            this.BtnExcel.Text = "اکسل";
            this.BtnExcel.ToolTip = "ارسال به اکسل";
            this.BtnExcel.Click += new System.EventHandler(this.BtnExcel_Click);
            // 
            // PanelBtns
            // 
            this.PanelBtns.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PanelBtns.Controls.Add(this.textBoxsStep);
            this.PanelBtns.Controls.Add(this.btnChangeStatus);
            this.PanelBtns.Controls.Add(this.btnInInquiryList);
            this.PanelBtns.Controls.Add(this.btnSendAll);
            this.PanelBtns.Controls.Add(this.btnInInquiry);
            this.PanelBtns.Controls.Add(this.btnSend);
            this.PanelBtns.Controls.Add(this.btnCancel);
            this.PanelBtns.Controls.Add(this.btnDel);
            this.PanelBtns.Controls.Add(this.btnEdit);
            this.PanelBtns.Controls.Add(this.btnConfirm);
            this.PanelBtns.Controls.Add(this.btnReturn);
            this.PanelBtns.Controls.Add(this.btnControls);
            this.PanelBtns.Controls.Add(this.BtnNew);
            this.PanelBtns.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelBtns.Location = new System.Drawing.Point(0, 505);
            this.PanelBtns.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.PanelBtns.Name = "PanelBtns";
            this.PanelBtns.Size = new System.Drawing.Size(1288, 60);
            this.PanelBtns.TabIndex = 7;
            // 
            // textBoxsStep
            // 
            this.textBoxsStep.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxsStep.Location = new System.Drawing.Point(100, 0);
            this.textBoxsStep.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxsStep.Name = "textBoxsStep";
            this.textBoxsStep.Properties.ReadOnly = true;
            this.textBoxsStep.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.textBoxsStep.Size = new System.Drawing.Size(278, 60);
            this.textBoxsStep.TabIndex = 105;
            // 
            // btnChangeStatus
            // 
            this.btnChangeStatus.Appearance.Options.UseTextOptions = true;
            this.btnChangeStatus.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnChangeStatus.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.btnChangeStatus.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnChangeStatus.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.btnChangeStatus.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnChangeStatus.ImageOptions.SvgImage")));
            this.btnChangeStatus.Location = new System.Drawing.Point(0, 0);
            this.btnChangeStatus.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnChangeStatus.Name = "btnChangeStatus";
            this.btnChangeStatus.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.btnChangeStatus.Size = new System.Drawing.Size(100, 60);
            this.btnChangeStatus.TabIndex = 114;
            this.btnChangeStatus.Text = "تغییر وضعیت فاکتور";
            this.btnChangeStatus.ToolTip = "تغییر وضعیت فاکتور توسط کاربر";
            this.btnChangeStatus.Visible = false;
            this.btnChangeStatus.Click += new System.EventHandler(this.btnChangeStatus_Click);
            // 
            // btnInInquiryList
            // 
            this.btnInInquiryList.Appearance.Options.UseTextOptions = true;
            this.btnInInquiryList.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnInInquiryList.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.btnInInquiryList.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnInInquiryList.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.btnInInquiryList.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnInInquiryList.ImageOptions.SvgImage")));
            this.btnInInquiryList.Location = new System.Drawing.Point(378, 0);
            this.btnInInquiryList.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnInInquiryList.Name = "btnInInquiryList";
            this.btnInInquiryList.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.btnInInquiryList.Size = new System.Drawing.Size(90, 60);
            this.btnInInquiryList.TabIndex = 109;
            this.btnInInquiryList.Text = " استعلام گروهی";
            this.btnInInquiryList.ToolTip = " استعلام گروهی همه ردیف ها از سامانه مودیان";
            this.btnInInquiryList.Visible = false;
            this.btnInInquiryList.Click += new System.EventHandler(this.btnInInquiryList_Click);
            // 
            // btnSendAll
            // 
            this.btnSendAll.Appearance.Options.UseTextOptions = true;
            this.btnSendAll.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnSendAll.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSendAll.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.btnSendAll.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnSendAll.ImageOptions.SvgImage")));
            this.btnSendAll.Location = new System.Drawing.Point(468, 0);
            this.btnSendAll.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnSendAll.Name = "btnSendAll";
            this.btnSendAll.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.btnSendAll.Size = new System.Drawing.Size(82, 60);
            this.btnSendAll.TabIndex = 106;
            this.btnSendAll.Text = "ارسال گروهی ";
            this.btnSendAll.ToolTip = "ارسال گروهی به سامانه مودیان ";
            this.btnSendAll.Visible = false;
            this.btnSendAll.Click += new System.EventHandler(this.btnSendAll_Click);
            // 
            // btnInInquiry
            // 
            this.btnInInquiry.Appearance.Options.UseTextOptions = true;
            this.btnInInquiry.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnInInquiry.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.btnInInquiry.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnInInquiry.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.btnInInquiry.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnInInquiry.ImageOptions.SvgImage")));
            this.btnInInquiry.Location = new System.Drawing.Point(550, 0);
            this.btnInInquiry.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnInInquiry.Name = "btnInInquiry";
            this.btnInInquiry.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.btnInInquiry.Size = new System.Drawing.Size(82, 60);
            this.btnInInquiry.TabIndex = 13;
            this.btnInInquiry.Text = "استعلام ردیف";
            this.btnInInquiry.ToolTip = "درخواست استعلام ردیف انتخابی از سامانه مودیان";
            this.btnInInquiry.Visible = false;
            this.btnInInquiry.Click += new System.EventHandler(this.btnInInquiry_Click);
            // 
            // btnSend
            // 
            this.btnSend.Appearance.Options.UseTextOptions = true;
            this.btnSend.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnSend.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSend.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.btnSend.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnSend.ImageOptions.SvgImage")));
            this.btnSend.Location = new System.Drawing.Point(632, 0);
            this.btnSend.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnSend.Name = "btnSend";
            this.btnSend.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.btnSend.Size = new System.Drawing.Size(82, 60);
            this.btnSend.TabIndex = 15;
            this.btnSend.Text = "ارسال ردیف";
            this.btnSend.ToolTip = "ارسال فاکتور انتخابی به سامانه";
            this.btnSend.Visible = false;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Appearance.Options.UseTextOptions = true;
            this.btnCancel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnCancel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCancel.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.btnCancel.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnCancel.ImageOptions.SvgImage")));
            this.btnCancel.Location = new System.Drawing.Point(714, 0);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.btnCancel.Size = new System.Drawing.Size(82, 60);
            this.btnCancel.TabIndex = 107;
            this.btnCancel.Text = " ابطال";
            this.btnCancel.ToolTip = "صدور فاکتور ابطالی برای ردیف انتخابی";
            this.btnCancel.Visible = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnDel
            // 
            this.btnDel.Appearance.Options.UseTextOptions = true;
            this.btnDel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnDel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.btnDel.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnDel.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.btnDel.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnDel.ImageOptions.SvgImage")));
            this.btnDel.Location = new System.Drawing.Point(796, 0);
            this.btnDel.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDel.Name = "btnDel";
            this.btnDel.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.btnDel.Size = new System.Drawing.Size(82, 60);
            this.btnDel.TabIndex = 17;
            this.btnDel.Text = "حذف";
            this.btnDel.ToolTip = " حذف فاکتور ردیف انتخاب شده";
            this.btnDel.Visible = false;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Appearance.Options.UseTextOptions = true;
            this.btnEdit.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnEdit.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.btnEdit.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnEdit.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.btnEdit.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnEdit.ImageOptions.SvgImage")));
            this.btnEdit.Location = new System.Drawing.Point(878, 0);
            this.btnEdit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.btnEdit.Size = new System.Drawing.Size(82, 60);
            this.btnEdit.TabIndex = 111;
            this.btnEdit.Text = "ویرایش";
            this.btnEdit.ToolTip = "اصلاح فاکتور";
            this.btnEdit.Visible = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnConfirm
            // 
            this.btnConfirm.Appearance.Options.UseTextOptions = true;
            this.btnConfirm.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnConfirm.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.btnConfirm.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnConfirm.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.btnConfirm.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnConfirm.ImageOptions.SvgImage")));
            this.btnConfirm.Location = new System.Drawing.Point(960, 0);
            this.btnConfirm.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.btnConfirm.Size = new System.Drawing.Size(82, 60);
            this.btnConfirm.TabIndex = 19;
            this.btnConfirm.Text = "تایید";
            this.btnConfirm.ToolTip = "تغییر وضعیت فاکتور";
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // btnReturn
            // 
            this.btnReturn.Appearance.Options.UseTextOptions = true;
            this.btnReturn.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnReturn.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.btnReturn.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnReturn.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.btnReturn.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnReturn.ImageOptions.SvgImage")));
            this.btnReturn.Location = new System.Drawing.Point(1042, 0);
            this.btnReturn.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.btnReturn.Size = new System.Drawing.Size(82, 60);
            this.btnReturn.TabIndex = 112;
            this.btnReturn.Text = "ثبت اولیه";
            this.btnReturn.ToolTip = "تغییر وضعیت فاکتور";
            this.btnReturn.Visible = false;
            this.btnReturn.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // btnControls
            // 
            this.btnControls.Appearance.Options.UseTextOptions = true;
            this.btnControls.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnControls.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.btnControls.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnControls.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.btnControls.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnControls.ImageOptions.SvgImage")));
            this.btnControls.Location = new System.Drawing.Point(1124, 0);
            this.btnControls.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnControls.Name = "btnControls";
            this.btnControls.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.btnControls.Size = new System.Drawing.Size(82, 60);
            this.btnControls.TabIndex = 18;
            this.btnControls.Text = "کنترل";
            this.btnControls.ToolTip = "اعمال کنترل های سیستمی بر روی اطلاعات فاکتورها";
            this.btnControls.Visible = false;
            this.btnControls.Click += new System.EventHandler(this.btnControls_Click);
            // 
            // BtnNew
            // 
            this.BtnNew.Appearance.Options.UseTextOptions = true;
            this.BtnNew.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BtnNew.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BtnNew.Dock = System.Windows.Forms.DockStyle.Right;
            this.BtnNew.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.BtnNew.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("BtnNew.ImageOptions.SvgImage")));
            this.BtnNew.Location = new System.Drawing.Point(1206, 0);
            this.BtnNew.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.BtnNew.Name = "BtnNew";
            this.BtnNew.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.BtnNew.Size = new System.Drawing.Size(82, 60);
            this.BtnNew.TabIndex = 113;
            this.BtnNew.Text = "درج فاکتور";
            this.BtnNew.ToolTip = "درج فاکتور دستی";
            this.BtnNew.Visible = false;
            this.BtnNew.Click += new System.EventHandler(this.BtnNew_Click);
            // 
            // dsMessagess
            // 
            this.dsMessagess.DataSetName = "dsMessages";
            this.dsMessagess.Namespace = "http://tempuri.org/dsMessages.xsd";
            this.dsMessagess.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // fmFactor
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1288, 565);
            this.Controls.Add(this.DBGrid);
            this.Controls.Add(this.PanelBtns);
            this.Controls.Add(this.grpFilter);
            this.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.Name = "fmFactor";
            this.Text = "فاکتور ها";
            this.Load += new System.EventHandler(this.fmFactor_Load);
            this.Shown += new System.EventHandler(this.fmFactor_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fmFactor_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.bs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsFactors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DBGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpFilter)).EndInit();
            this.grpFilter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textBoxsNumberMin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxsNumberMax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cBoxSeason.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDateMin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDateMax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cBoxStatusInSystem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgTypeFactor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cBoxStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelBtns)).EndInit();
            this.PanelBtns.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textBoxsStep.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsMessagess)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private BindingSource bs;
        private GridControl DBGrid;
        private GridView GridViewData;
        private GroupControl grpFilter;
        private GridColumn iRowNumber;
        private GridColumn cCustomersName;
        private GridColumn colsStatus;
        private GridColumn colNationalCode;
        private GridColumn colFractPrice;
        private GridColumn csNumber;
        private GridColumn colsType;
        private GridColumn colPriceInc;
        private GridColumn colsStatusInInquiry;
        private GridColumn coliDateLastInquiry;
        private SimpleButton btnCall;
        private TextEdit textBoxDateMax;
        private TextEdit textBoxDateMin;
        private TextEdit textBoxsNumberMax;
        private TextEdit textBoxsNumberMin;
        private PanelControl PanelBtns;
        private SimpleButton btnInInquiry;
        private SimpleButton btnSend;
        private SimpleButton btnDel;
        private SimpleButton btnShowFactor;
        private SimpleButton btnConfirm;
        private SimpleButton btnControls;
        private GridColumn colNetPrice;
        private GridColumn ColCashPayment;
        private GridColumn colTaxID;
        private GridColumn colReferenceNumber;
        private GridColumn coliDateSend;
        private MemoEdit textBoxsStep;
        private RadioGroup cBoxStatus;
        private dsFactor dsFactors;
        private RadioGroup cBoxStatusInSystem;
        private PanelControl panelControl3;
        private PanelControl panelControl2;
        private SimpleButton btnSendAll;
        private LabelControl labelControl2;
        private GridColumn coliDate;
        private RadioGroup rgTypeFactor;
        private GridColumn cCustomersNC;
        private GridColumn cCustomerPostalCode;
        private SimpleButton btnCancel;
        private GridColumn cCustomersCode;
        private SimpleButton btnInInquiryList;

        private GridColumn gridColumn6;
        private GridColumn gridColumn5;
        private GridColumn gridColumn7;
        private GridColumn gridColumn8;
        private GridColumn gridColumn9;
        private GridColumn gridColumn10;
        private GridColumn gridColumn11;
        private GridColumn gridColumn13;
        private GridColumn gridColumn12;
        private GridColumn gridColumn14;
        private SimpleButton btnPrint;
        private SimpleButton btnEdit;
        private GridColumn ciNumber;
        private dsMessages dsMessagess;
        private GridColumn cCustomersECode;
        private SimpleButton btnReturn;
        private DevExpress.XtraEditors.SimpleButton BtneFactor;
        protected DevExpress.XtraEditors.SimpleButton BtnExcel;
        private DevExpress.XtraEditors.SimpleButton BtnCopy;
        private DevExpress.XtraEditors.SimpleButton BtnNumbering;
        private DevExpress.XtraEditors.ComboBoxEdit cBoxSeason;
        private DevExpress.XtraEditors.SimpleButton BtnNew;
        private GridColumn gridColumn1;
        private GridColumn ciDateMain;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        private GridColumn gridColumn4;
        private GridColumn gridColumn15;
        private GridColumn gridColumn16;
        private GridColumn gridColumn17;
        private GridColumn gridColumn18;
        private GridColumn gridColumn19;
        private GridColumn gridColumn20;
        private SimpleButton btnChangeStatus;
  
    }
}
