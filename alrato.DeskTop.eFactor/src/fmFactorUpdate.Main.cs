/*
 * Edits or shows one invoice: the header values from obData.HeaderData go into the editors, and
 * the lines go into dsFactors.dtDetail, which the grid shows. The constructor fixes the pattern
 * and hooks two grid events. Load then fills the editors for the call type, SetItemForTypeCall
 * locks controls from that type and the global settings, and SetBtn enables buttons from the
 * values now shown. TypeCall and Sn must be set before the form is shown, because Load reads them.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using alrato.DeskTop.eFactor.BaseForm;
using alrato.Global;

namespace alrato.DeskTop.eFactor
{
    /// <summary>
    /// The invoice form's state and start: the caller gives the pattern and the data class, sets
    /// TypeCall (1 add, 2 edit, 3 view, 20 corrective, 23 return) and, but for an add, the
    /// invoice's Sn; the form loads the invoice (FactorGetData) into its edits and grid.
    /// </summary>
    public partial class fmFactorUpdate : fmBase
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.BindingSource bs;
        /// <summary>
        /// Its dtDetail table holds the invoice lines: GetDataFactor fills it in Load, and SetBtn
        /// counts its rows.
        /// </summary>
        private dsFactor dsFactors;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btnLoadFromExcel;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        private DevExpress.XtraEditors.SimpleButton btnAddRecord;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.SimpleButton btnDel;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.PanelControl panelCustomer;
        private DevExpress.XtraEditors.PanelControl panelControl14;
        private DevExpress.XtraEditors.LookUpEdit DBCustomer;
        private DevExpress.XtraEditors.SimpleButton btn_OpenCustomer;
        private DevExpress.XtraEditors.SimpleButton btnCustomerEdit;
        private DevExpress.XtraEditors.PanelControl panelControlType;
        private DevExpress.XtraEditors.ComboBoxEdit cBoxInty;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.RadioGroup cBoxiTypePay;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private DevExpress.XtraEditors.LabelControl labelCash;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.TextEdit EditCashPayment;
        private DevExpress.XtraEditors.TextEdit EditTypeFactor;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.PanelControl panelControl11;
        private DevExpress.XtraEditors.TextEdit EditDate;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.PanelControl panelClear;
        private DevExpress.XtraEditors.TextEdit EditNumber;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraEditors.SimpleButton btnNew;
        private DevExpress.XtraEditors.SimpleButton BtnExcel;
        private DevExpress.XtraGrid.GridControl DBGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView GridViewData;
        private DevExpress.XtraGrid.Columns.GridColumn iRowNumber;
        private DevExpress.XtraGrid.Columns.GridColumn ColumnDelete;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit btnDelRecord;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit btnGoodEdit;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit BtnEditGood;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn FewColumn;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn cTotalPrice;
        private DevExpress.XtraGrid.Columns.GridColumn FarctPriceColumn;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn TaxColumn;
        private DevExpress.XtraGrid.Columns.GridColumn cLegalInc;
        private DevExpress.XtraGrid.Columns.GridColumn cLegalDec;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn NetPriceColumn;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn cAmountPaid;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private DevExpress.XtraEditors.PanelControl panelCurrency;
        private DevExpress.XtraEditors.PanelControl panelControl10;
        private DevExpress.XtraEditors.TextEdit Editexr;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit5;
        private DevExpress.XtraEditors.PanelControl panelControl8;
        private DevExpress.XtraEditors.TextEdit EditCurrency;
        private DevExpress.XtraEditors.SimpleButton btnCurr;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit4;
        private DevExpress.XtraEditors.PanelControl panelCottageDate;
        private DevExpress.XtraEditors.TextEdit Editcdcd;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit2;
        private DevExpress.XtraEditors.PanelControl panelCottagesNumber;
        private DevExpress.XtraEditors.TextEdit Editcdcn;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit3;
        private DevExpress.XtraEditors.PanelControl panelCustomsCode;
        private DevExpress.XtraEditors.TextEdit Editscc;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;
        private DevExpress.XtraEditors.PanelControl panelCurr2;
        private DevExpress.XtraEditors.PanelControl panelControl16;
        private DevExpress.XtraEditors.TextEdit Editscln;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit10;
        private DevExpress.XtraEditors.PanelControl pEdit;
        private DevExpress.XtraEditors.PanelControl panelControl12;
        private DevExpress.XtraEditors.TextEdit EditDateEdit;
        private DevExpress.XtraEditors.ComboBoxEdit LableDateEdit;
        private DevExpress.XtraEditors.PanelControl PanelSalesContract;
        private DevExpress.XtraEditors.SimpleButton BtnSalesContract;
        private DevExpress.XtraEditors.PanelControl panelControl17;
        private DevExpress.XtraEditors.TextEdit EditSalesContract;
        private DevExpress.XtraEditors.RadioGroup rgPattern;
        private DevExpress.XtraEditors.PanelControl panelDescription;
        private DevExpress.XtraEditors.TextEdit EditDesc;
        private DevExpress.XtraEditors.CheckEdit cBoxAddDesc;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.PanelControl panelOtherData;
        private DevExpress.XtraEditors.PanelControl panelControl18;
        private DevExpress.XtraEditors.TextEdit EditDateOrder;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.PanelControl panelControl15;
        private DevExpress.XtraEditors.TextEdit EditsCodeTaf;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.TextEdit EditsNumberInternal;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.TextEdit EditsNumberTransfer;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.TextEdit EditsNumberOrder;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private System.Drawing.SizeF AutoScaleDimensions;
        private System.Drawing.Size ClientSize;
        private System.Windows.Forms.Padding Margin;

        /// <summary>
        /// Supplied by the caller rather than created here; HeaderData is read right after
        /// GetDataFactor.
        /// </summary>
        private cFactor obData;
        /// <summary>
        /// Compared against eFactorTypeCall.Add and AddEdit and against the literals 2, 3, 20 and
        /// 23.
        /// </summary>
        private byte _TypeCall;
        /// <summary>
        /// Starts as a boxed 0, so SetBtn's Convert.ToInt32 yields 0 and print stays off until an
        /// Sn other than 0 is given.
        /// </summary>
        private object _Sn = 0;
        private long _iDateLastOp;
        /// <summary>
        /// Never 0: the constructor turns 0 into 1, and Load replaces the value with the header's
        /// pattern only when that pattern is not null.
        /// </summary>
        private byte _iPattern;
        /// <summary>
        /// Taken from the header's SnRef in Load, with 0 when the header has none.
        /// </summary>
        private int _SnRef;
        /// <summary>
        /// Cleared at the end of Load, after all the editors have been filled.
        /// </summary>
        private bool _bUpdate;

        public byte TypeCall { get => _TypeCall; set => _TypeCall = value; }
        public object Sn { get => _Sn; set => _Sn = value; }

        public fmFactorUpdate(byte iPattern, cFactor oData)
        {
            InitializeComponent();
            obData = oData;
            // For example, a pattern of 0 becomes 1 and a pattern of 2 stays 2.
            _iPattern = iPattern == 0 ? (byte)1 : iPattern;
            GridViewData.GroupPanelText = GridGroupPanelText;
            GridViewData.OptionsFind.FindNullPrompt = GridFindFindNullPrompt;
            // These handlers are attached here in code, so they run for this grid view from
            // construction on.
            GridViewData.CustomColumnDisplayText += GridViewData_CustomColumnDisplayText;
            GridViewData.CustomDrawFooterCell += GridViewData_CustomDrawFooterCell;
        }

        private void fmeFactorUpdate_Load(object sender, EventArgs e)
        {
            // The lookup stores the customer's Sn and shows its sName, so EditValue holds an Sn,
            // as set from h.SnCust below.
            DBCustomer.Properties.DataSource = cVariable.dsBaseData.dtCustomer;
            DBCustomer.Properties.ValueMember = "Sn";
            DBCustomer.Properties.DisplayMember = "sName";
            // Defaults for an add: no currency (a short 0) and no sales contract (an int 0); the
            // edit branch overwrites both from the header.
            EditCurrency.Tag = (short)0;
            EditSalesContract.Tag = 0;
            if (_TypeCall == (byte)eFactorTypeCall.Add)
            {
                // A new invoice gets today's date and an empty number, so Save stays off until a
                // number is typed.
                EditDate.Text = alrato.Global.cVariable.sCurrDay.ToString();
                EditNumber.Text = string.Empty;
                cBoxInty.SelectedIndex = 0;
                cBoxiTypePay.SelectedIndex = 0;
                rgPattern.SelectedIndex = 0;
                EditTypeFactor.Text = cSetRef.GetFactorType(1);
            }
            else
            {
                // Every call type except add loads the invoice by _TypeCall and _Sn, filling
                // dtDetail and HeaderData.
                obData.GetDataFactor(_TypeCall, _Sn, dsFactors.dtDetail);
                var h = obData.HeaderData;
                // Keeps the constructor's pattern when the header has none.
                _iPattern = h.iPattern ?? _iPattern;
                _SnRef = h.SnRef ?? 0;
                _iDateLastOp = h.iDateLastOp ?? 0;
                EditNumber.Text = h.sNumber;
                // Dates are stored as numbers, and a null date becomes 0 before conversion.
                EditDate.Text = alrato.Global.cFunctions.ConvertiDateTosDate((h.iDate ?? 0).ToString(), false);
                // For corrective and return invoices this is the new invoice's date, and its panel
                // pEdit is visible only for those types.
                EditDateEdit.Text = alrato.Global.cVariable.sCurrDay.ToString();
                DBCustomer.EditValue = h.SnCust;
                // Stored values start at 1 and list indexes at 0: inty 2 selects index 1, and a
                // null inty selects index 0.
                cBoxInty.SelectedIndex = (h.inty ?? 1) - 1;
                // Math.Max keeps the index at 0 or above: an iTypePay of 0 gives -1, which becomes
                // 0.
                cBoxiTypePay.SelectedIndex = Math.Max(0, (h.iTypePay ?? 1) - 1);
                EditTypeFactor.Text = cSetRef.GetFactorType(h.iTypeFactor ?? 1);
                EditDateOrder.Text = alrato.Global.cFunctions.ConvertiDateTosDate((h.iDateOrder ?? 0).ToString(), false);
                EditsNumberOrder.Text = h.sNumberOrder;
                EditsNumberTransfer.Text = h.sNumberTransfer;
                EditsNumberInternal.Text = h.sNumberInternal;
                EditsCodeTaf.Text = h.sCodeTaf;
                EditCurrency.Tag = h.SnCurrency ?? 0;
                // DataTable.Select with a filter such as "Sn=5" finds the currency and its
                // LatinAbbreviation is shown; with no match FirstOrDefault gives null, which
                // becomes an empty string.
                EditCurrency.Text = cVariable.dsBaseData.dtCurrency.Select("Sn=" + EditCurrency.Tag.ToString()).Select(r => r["LatinAbbreviation"].ToString()).FirstOrDefault() ?? string.Empty;
                Editexr.Text = (h.exr ?? 0).ToString();
                Editscc.Text = h.scc;
                Editcdcn.Text = h.cdcn;
                Editcdcd.Text = alrato.Global.cFunctions.ConvertiDateTosDate((h.cdcd ?? 0).ToString(), false);
                Editscln.Text = h.scln;
                EditSalesContract.Tag = h.SnRefSalesContract ?? 0;
                // Tag 0 shows nothing. Otherwise the contract's internal number is shown when it
                // is not blank after trimming, else its sNumber, and an empty string when no row
                // matches.
                EditSalesContract.Text = (int)EditSalesContract.Tag == 0 ? string.Empty : cVariable.dsBaseData.dtSalesContract.Select("Sn=" + EditSalesContract.Tag.ToString()).Select(r => r["sNumberInternal"].ToString().Trim() != string.Empty ? r["sNumberInternal"].ToString() : r["sNumber"].ToString()).FirstOrDefault() ?? string.Empty;
                // The pattern option follows the contract link: index 1 when a contract is set,
                // otherwise 0.
                rgPattern.SelectedIndex = (int)EditSalesContract.Tag == 0 ? 0 : 1;
                cBoxAddDesc.Checked = h.bAddDescription;
                EditDesc.Text = h.sDescription;
                // Runs last in this branch, after the pay type and the lines are already loaded.
                CashPaymentSet();
            }
            // Runs after both branches, so locking applies to the values just loaded; SetBtn comes
            // last because it reads the number, the lines and the customer.
            SetItemForTypeCall();
            _bUpdate = false;
            SetBtn();
        }

        /// <summary>
        /// View (3) locks the invoice; corrective (20) and return (23) take the new invoice's date
        /// in pEdit and change only lines; the other data panels follow the company's settings.
        /// </summary>
        private void SetItemForTypeCall()
        {
            bool bView = _TypeCall == 3;
            // Corrective (20) and return (23) invoices refer to an earlier one, so they share the
            // same locks.
            bool bRef = _TypeCall == 20 || _TypeCall == 23;
            pEdit.Visible = bRef;
            EditDate.ReadOnly = bView || bRef;
            DBCustomer.ReadOnly = bView || bRef;
            // The chained assignment gives both customer buttons the same state.
            btn_OpenCustomer.Enabled = btnCustomerEdit.Enabled = !(bView || bRef);
            cBoxInty.ReadOnly = bView || bRef;
            // New lines can be added to a corrective invoice but not to a return invoice or in
            // view.
            btnAddRecord.Enabled = !bView && _TypeCall != 23;
            btnLoadFromExcel.Enabled = !bView;
            // Editable and ReadOnly are set together so the grid's behaviour follows view mode
            // both ways.
            GridViewData.OptionsBehavior.Editable = !bView;
            GridViewData.OptionsBehavior.ReadOnly = bView;
            // These three panels depend only on the global settings, whatever the call type.
            panelOtherData.Visible = alrato.Global.cVariable.bActiveFactorOtherData;
            PanelSalesContract.Visible = alrato.Global.cVariable.bActiveSalesContract;
            panelDescription.Visible = alrato.Global.cVariable.bFactorAddDesc;
            // The number can be typed only for Add, AddEdit or type 2; view, corrective and return
            // keep it read-only.
            EditNumber.ReadOnly = _TypeCall != (byte)eFactorTypeCall.Add && _TypeCall != (byte)eFactorTypeCall.AddEdit && _TypeCall != 2;
        }

        /// <summary>
        /// Save needs a changed invoice with a number, a customer (type 1) and a line; print and new
        /// need a saved one.
        /// </summary>
        private void SetBtn()
        {
            // Save needs all of these: not view, a number that is not blank after trimming, at
            // least one line, and either the second inty choice (index 1) or a chosen customer.
            // For example, index 0 with no customer leaves Save off.
            btnSave.Enabled = _TypeCall != 3 && EditNumber.Text.Trim() != string.Empty && dsFactors.dtDetail.Rows.Count != 0
                              && (cBoxInty.SelectedIndex == 1 || DBCustomer.EditValue != null);
            // An add starts with Sn 0, so print stays off for it.
            btnPrint.Enabled = Convert.ToInt32(_Sn) != 0;
            // Delete needs at least one row and the same permission as adding lines, so it is off
            // in view and for return invoices.
            btnDelete.Enabled = bs.Count != 0 & btnAddRecord.Enabled;
        }

        private void fmeFactorUpdate_KeyDown(object sender, KeyEventArgs e)
        {
            // F2 only clicks Save while it is enabled, so the conditions in SetBtn also apply to
            // the keyboard path.
            if (e.KeyCode == Keys.F2 && btnSave.Enabled)
                btnSave.PerformClick();
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Lines from an Excel sheet come in with their invoices through the import form (fmImportData).
        /// </summary>
        private void btnLoadFromExcel_Click(object sender, EventArgs e)
        {
            // Only shows a notice; nothing is imported in this form.
            alrato.DeskTop.Global.cDevMessageBox.Show((byte)alrato.DeskTop.Global.TypeMessage.Information, 0, "دریافت ردیف ها از اکسل از فرم دریافت اطلاعات انجام می شود", string.Empty, string.Empty, true);
        }

        /// <summary>
        /// Only the quantity, price and amount cells are typed in; the good's columns come from its lookup.
        /// </summary>
        private void GridViewData_ShowingEditor(object sender, CancelEventArgs e)
        {
            // Field names of the only cells that may be typed into; an editor for any other column
            // is cancelled.
            string[] editable = { "Few", "UnitPrice", "TotalPrice", "FractPrice", "LegalInc", "LegalDec", "nw", "sscv", "odr", "olr", "AmountPaid", "sDescription" };
            // View mode cancels every editor, as does a grid with no focused column.
            e.Cancel = _TypeCall == 3 || GridViewData.FocusedColumn == null || !editable.Contains(GridViewData.FocusedColumn.FieldName);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
