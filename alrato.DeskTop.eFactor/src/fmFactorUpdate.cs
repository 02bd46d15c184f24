/*
 * Handles the events of an invoice form that edits a grid of detail rows, bound through bs to
 * dsFactors.dtDetail, together with header controls. The save path sends the changed rows to
 * obData. Each detail row carries an iStatus flag: 1 for rows added here, 2 for edited rows that
 * started at 0, 3 for rows marked for deletion, and 0 for untouched rows. Save sends only rows
 * whose flag is not 0. Cell edits keep Few, UnitPrice and TotalPrice consistent and refresh the
 * cash-payment box, whose rule depends on the payment-type combo. The fields _TypeCall, _Sn and
 * _iDateLastOp choose between add and edit and are carried from one save to the next, and btnNew
 * resets them.
 */
using System;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.LookAndFeel;
using alrato.DeskTop.eFactor.BaseForm;
using alrato.Global;
using alrato.DeskTop.Global;
using System.Data;
using System.ComponentModel;
using DevExpress.XtraPivotGrid;
using alrato.DeskTop.Cmn;
using alrato.DeskTop.WindowsControls;
using System.Linq;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace alrato.DeskTop.eFactor
{
    public partial class fmFactorUpdate : fmBase
    {

        /// <summary>
        /// Writes the typed value straight into the current row, picking the column by the focused
        /// column's name, and then recomputes the dependent values. The value is parsed as a
        /// double, so text that does not parse is stored as 0.
        /// </summary>
        private void GridViewData_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            DataRowView drV = (DataRowView)bs.Current;
            double value = 0;
            // TryParse leaves value at 0 on failure, and that 0 is then written into the column
            // like any other input.
            double.TryParse(e.Value.ToString(), out value);
            if (GridViewData.FocusedColumn.FieldName == "AmountPaid")
                drV["AmountPaid"] = value;
            if (GridViewData.FocusedColumn.FieldName == "Few")
            {
                drV["Few"] = value;
                // Changing Few rebuilds TotalPrice rounded down to a whole number. For example,
                // Few 3 at UnitPrice 2.5 gives 7.5, which is stored as 7.
                drV["TotalPrice"] = Math.Floor(value * (double)drV["UnitPrice"]);

            }
            if (GridViewData.FocusedColumn.FieldName == "nw")
            {
                drV["nw"] = value;
            }
            if (GridViewData.FocusedColumn.FieldName == "UnitPrice")
            {
                drV["UnitPrice"] = value;
                // Same rule as for Few, using the row's stored Few with the new unit price.
                drV["TotalPrice"] = Math.Floor((double)drV["Few"] * value);
            }
            if (GridViewData.FocusedColumn.FieldName == "TotalPrice")
            {
                drV["TotalPrice"] = Convert.ToDecimal(value);
                // Entering a total works backwards to the unit price, rounded to 8 decimals. For
                // example, a total of 10 over Few 3 gives 3.33333333.
                drV["UnitPrice"] = Math.Round(value / (double)drV["Few"], 8);
            }

            if (GridViewData.FocusedColumn.FieldName == "FractPrice")
                drV["FractPrice"] = Convert.ToDecimal(value);

            if (GridViewData.FocusedColumn.FieldName == "LegalInc")
                drV["LegalInc"] = Convert.ToDecimal(value);

            if (GridViewData.FocusedColumn.FieldName == "LegalDec")
                drV["LegalDec"] = Convert.ToDecimal(value);
            if (GridViewData.FocusedColumn.FieldName == "olr")
            
                drV["olr"] = Convert.ToDecimal(value);
            if (GridViewData.FocusedColumn.FieldName == "olam")
                drV["olam"] = Convert.ToDecimal(value);

            if (GridViewData.FocusedColumn.FieldName == "odam")
                drV["odam"] = Convert.ToDecimal(value);

            if (GridViewData.FocusedColumn.FieldName == "sscv")
                drV["sscv"] = value;
            
            // An untouched row (0) becomes edited (2) so that save picks it up. A new row (1) or a
            // deleted row (3) keeps its flag.
            drV["iStatus"] = (byte)drV["iStatus"] == 0 ? (object)(byte)2 : drV["iStatus"];
            cFunctions.UpdateOtherColumn(drV);
            // Refreshes the cash-payment box, because NetPrice or AmountPaid may have changed.
            CashPaymentSet();
        }
        /// <summary>
        /// Validates the date and asks for confirmation, then builds a table of the changed detail
        /// rows and fills obData.HeaderData from the controls. It then calls UpdateData with the
        /// current mode, Sn and last-operation stamp.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Only one of the two date editors is in use, depending on whether pEdit is shown. The
            // same editor is read again for iDate further down.
            if (pEdit.Visible)
            {
                if (alrato.DeskTop.Global.cFunctions.ChecksDate(EditDateEdit, EditDateEdit.Text, 1, 0, 0) != 0)
                    return;
            }
            else
            {
                if (alrato.DeskTop.Global.cFunctions.ChecksDate(EditDate, EditDate.Text, 1, 0, 0) != 0)
                    return;
            }
            // The user must answer Yes to continue; any other answer aborts the save without
            // changes.
            if (cDevMessageBox.Show((byte)3, 0, "آیا اطلاعات ذخیره شود", string.Empty, string.Empty, true) != DialogResult.Yes)
                return;
            var dr = from data in dsFactors.dtDetail.AsEnumerable()
                     where data.Field<byte>("iStatus") != 0
                     select new
                     {

                         // odr, odam, olr, olam and AmountPaid are read as nullable and become
                         // zero when null. The other columns are read as non-nullable, so Field<T>
                         // throws if one of them holds DBNull.
                         Sn = data.Field<Int32>("Sn"),
                         SnEntity = data.Field<Int32>("SnEntity"),
                         Few = data.Field<double>("Few"),
                         UnitPrice = data.Field<double>("UnitPrice"),
                         TotalPrice = data.Field<decimal>("TotalPrice"),
                         FractPrice = data.Field<decimal>("FractPrice"),
                         Tax = data.Field<decimal>("Tax"),
                         LegalInc = data.Field<decimal>("LegalInc"),
                         LegalDec = data.Field<decimal>("LegalDec"),
                         NetPrice = data.Field<decimal>("NetPrice"),
                         sscv = data.Field<double>("sscv"),
                         nw = data.Field<double>("nw"),
                         odr = !data.Field<double?>("odr").HasValue ? 0 : data.Field<double>("odr"),
                         odam = !data.Field<decimal?>("odam").HasValue ? decimal.Zero : data.Field<decimal>("odam"),
                         olr = !data.Field<double?>("olr").HasValue ? 0 : data.Field<double>("olr"),
                         olam = !data.Field<decimal?>("olam").HasValue ? decimal.Zero : data.Field<decimal>("olam"),
                         iStatus = data.Field<byte>("iStatus"),
                         sDescription = data.Field<string>("sDescription"),
                         AmountPaid = !data.Field<decimal?>("AmountPaid").HasValue ? decimal.Zero : data.Field<decimal>("AmountPaid")
                     };
            DataTable tGoods = dr.LINQResultToDataTable();
            // In edit mode, nothing to send means nothing changed, so the save stops. In add mode
            // an empty table still goes on to UpdateData.
            if (tGoods.Rows.Count == 0 && _TypeCall == (byte)eFactorTypeCall.Edit)
            {
                cDevMessageBox.Show((byte)5, 0, "اطلاعات تغییر نکرده است", string.Empty, string.Empty, true);
                return;
            }

            // This test runs over every detail row, whatever its iStatus, so one negative NetPrice
            // blocks the whole save.
            if (dsFactors.dtDetail.Select("NetPrice < 0 ").Count() > 0)
            {
                cDevMessageBox.Show((byte)5, 0, "فاکتور دارای مبالغ خالص منفی می باشد", string.Empty, string.Empty, true);
                return;
            }
            tGoods.TableName = "tFactor";
            tGoods.DatatableSetDefaultIsNull();
            obData.HeaderData.iPattern = _iPattern;
            obData.HeaderData.sNumber = EditNumber.Text;
            // With no customer row selected, SnCust is 0. Otherwise the edit value is parsed as an
            // unsigned number and stored as int.
            obData.HeaderData.SnCust = (int)(DBCustomer.GetSelectedDataRow() == null ? 0 : Convert.ToUInt32(DBCustomer.EditValue.ToString()));
            // The combo indexes are zero-based and the stored codes start at 1. The same offset is
            // used for iTypePay, which is 0 when its combo is hidden.
            obData.HeaderData.inty = (byte)(cBoxInty.SelectedIndex + 1);
            obData.HeaderData.iDate = (pEdit.Visible ? EditDateEdit.Text : EditDate.Text).ConvertsDateToiDate();
            obData.HeaderData.iDateOrder = EditDateOrder.Text.ConvertsDateToiDate();
            obData.HeaderData.iTypePay = cBoxiTypePay.Visible ? (byte)(cBoxiTypePay.SelectedIndex + 1) : (byte)0;
            obData.HeaderData.sNumberOrder = EditsNumberOrder.Text.Trim();
            obData.HeaderData.sNumberTransfer = EditsNumberTransfer.Text.Trim();
            obData.HeaderData.sNumberInternal = EditsNumberInternal.Text.Trim();
            obData.HeaderData.sCodeTaf = EditsCodeTaf.Text.Trim();
            Int16 SnCurr = 0;
            // The currency Sn lives in EditCurrency.Tag, set by btnCurr_Click. If the tag does not
            // parse as Int16, SnCurrency is 0.
            Int16.TryParse(EditCurrency.Tag.ToString(), out SnCurr);
            obData.HeaderData.SnCurrency = SnCurr;
            obData.HeaderData.scc = Editscc.Text;
            obData.HeaderData.cdcn = Editcdcn.Text.Trim();
            obData.HeaderData.cdcd = Editcdcd.Text.ConvertsDateToiDate();
            // A hidden contract box means the chosen pattern has no sales contract. Clearing the
            // tag to 0 keeps an earlier pick from being saved and makes the int cast below
            // succeed.
            if (!EditSalesContract.Visible)
            { 
                EditSalesContract.Tag = 0;
                EditSalesContract.Text = string.Empty;
            }
            obData.HeaderData.SnRefSalesContract = (int)EditSalesContract.Tag;
            decimal exr = 0;
            // An exchange rate that does not parse is saved as 0.
            decimal.TryParse(Editexr.Text, out exr);
            obData.HeaderData.exr = exr;
            obData.HeaderData.scln = Editscln.Text.Trim();
            obData.HeaderData.bAddDescription = cBoxAddDesc.Checked;
            obData.HeaderData.sDescription = EditDesc.Text.Trim();
            obData.UpdateData(_TypeCall, _Sn, _iDateLastOp, tGoods);
            // An error is reported through a dialog. Only Cancel stops here, after moving focus to
            // the control that obData names, if it can be found. Any other answer lets the code
            // below run as if the save went through.
            if (obData.ErrorNumber != 0)
                if (cDevMessageBox.Show((byte)0, obData.ErrorNumber, obData.ErrorMessage, obData.ErrorMessageBase, string.Empty, false) == DialogResult.Cancel)
                {
                    if (obData.ActiveControl != string.Empty)
                        ActiveControl = base.Controls.Find(obData.ActiveControl, true).Count() != 0 ? base.Controls.Find(obData.ActiveControl, true).First() : null;
                    return;
                }
            btnNew.Enabled = true;
            // After a save of a new or edited invoice the form switches to AddEdit (edit) and reloads using
            // its Sn. It also keeps the new last-operation stamp, which is passed back on the
            // next save.
            if (_TypeCall == (byte)eFactorTypeCall.Add || _TypeCall == (byte)eFactorTypeCall.AddEdit)
            {
                _TypeCall = (byte)eFactorTypeCall.AddEdit;
                _Sn = obData.Sn;
                obData.GetDataFactor(_TypeCall, _Sn, dsFactors.dtDetail);
                _iDateLastOp = obData.HeaderData.iDateLastOp.Value;
            }
            SetBtn();
        }

        /// <summary>
        /// Adds a detail row for a good picked from the entity lookup. Pressing Space opens the
        /// lookup, which searches by name.
        /// </summary>
        private void btnAddRecord_Click(object sender, EventArgs e)
        {
            // With no goods defined there is nothing to pick, so the lookup is not opened.
            if (cVariable.dsBaseData.dtEntitys.Rows.Count == 0)
            {
                cDevMessageBox.Show(1, 0, "کالایی در سیستم تعریف نشده است", string.Empty, string.Empty, false);
                return;
            }
            using (fmLookup fmlook = new fmLookup(cVariable.dsBaseData.dtEntitys, false, string.Empty)  {
                SearchColumn = "sName",
                PressKey = (char)Keys.Space,
            })
            {
                if (fmlook.ShowDialog() == DialogResult.OK)
                {
                    // bs.AddNew creates the row in dtDetail, the good's fields are copied from the
                    // lookup row, and EndEdit commits it so the grid and save see it.
                    DataRowView drV = (DataRowView)bs.AddNew();
                    drV["SnEntity"] = fmlook.drSelect["Sn"];
                    drV["sCode"] = fmlook.drSelect["sCode"];
                    drV["sName"] = fmlook.drSelect["sName"];
                    drV["sNameUnit"] = fmlook.drSelect["sNameUnit"];
                    drV["sCodeGlobal"] = fmlook.drSelect["sCodeGlobal"];
                    drV["sNameGlobal"] = fmlook.drSelect["sNameGlobal"];
                    drV["TaxPercent"] = fmlook.drSelect["TaxRate"];
                    // Flag 1 marks a row that exists only on this form. btnDelete_Click removes
                    // such rows outright instead of flagging them.
                    drV["iStatus"] = (byte)1;
                    // DataTable resolves column names without regard to case when there is no
                    // exact match, so "few" reaches the Few column used elsewhere.
                    drV["few"] = 1;
                    bs.EndEdit();
                    _bUpdate = true;
                }
            }
            SetBtn();
        }
        /// <summary>
        /// A row added on this form (1) is dropped from the table. Any other row is flagged 3 so
        /// that save sends the deletion to obData.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            DataRowView drV = (DataRowView)bs.Current;
            // For a row added on this form, RemoveCurrent is enough because the stored data never
            // had it.
            if ((byte)drV["iStatus"] == 1)
                bs.RemoveCurrent();
            else
                drV["iStatus"] = (byte)3;
            CashPaymentSet();
            SetBtn();
        }
        /// <summary>
        /// Delete is enabled only while there are rows and adding is allowed. Non-short-circuit
        /// &amp; gives the same result here because both sides are plain bools.
        /// </summary>
        private void bs_ListChanged(object sender, ListChangedEventArgs e)
        {
            btnDelete.Enabled = bs.Count != 0 & btnAddRecord.Enabled;
        }
        /// <summary>
        /// Replaces the good on the current row with one picked from the lookup. The search runs in
        /// sNameColumn and is seeded with PressKey, so the key the user typed starts the search.
        /// </summary>
        private void EditGood(string sNameColumn, char PressKey)
        {
            using (fmLookup fmlook = new fmLookup(cVariable.dsBaseData.dtEntitys, false, string.Empty)
              { SearchColumn = sNameColumn,
                PressKey = PressKey
            })
            {
                if (fmlook.ShowDialog() != DialogResult.OK)
                    return;
                DataRowView drV = (DataRowView)bs.Current;
                drV["SnEntity"] = fmlook.drSelect["Sn"];
                drV["sCode"] = fmlook.drSelect["sCode"];
                drV["sName"] = fmlook.drSelect["sName"];
                drV["sNameUnit"] = fmlook.drSelect["sNameUnit"];
                drV["sCodeGlobal"] = fmlook.drSelect["sCodeGlobal"];
                drV["sNameGlobal"] = fmlook.drSelect["sNameGlobal"];
                drV["TaxPercent"] = fmlook.drSelect["TaxRate"];
                // Replacing the good on an unchanged row marks it edited (2). Any other status
                // is kept as it is.
                drV["iStatus"] = (byte)drV["iStatus"] == 0 ? (object)(byte)2 : drV["iStatus"];
                drV["few"] = (byte)drV["iStatus"] == 0 ? 1 : drV["few"];
            }
        }
        /// <summary>
        /// Typing a character in the sCode or sName cell opens the good lookup instead of editing
        /// the text. Nothing happens while adding is disabled or for the Enter, Tab and Escape
        /// keys.
        /// </summary>
        private void DBGrid_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!btnAddRecord.Enabled || e.KeyChar == (char)Keys.Enter || e.KeyChar == (char)Keys.Tab || e.KeyChar == (char)Keys.Escape)
                return;
            if (GridViewData.FocusedColumn.FieldName == "sCode"
                || GridViewData.FocusedColumn.FieldName == "sName")
            {
                EditGood(GridViewData.FocusedColumn.FieldName, e.KeyChar);
            }
        }

        /// <summary>
        /// Fills EditCashPayment from the detail rows, skipping rows flagged 3. Index 0 sums
        /// NetPrice and index 2 sums the non-zero AmountPaid values. Other indexes leave the text
        /// as it is.
        /// </summary>
        private void CashPaymentSet()
        {
            // N0 formats with group separators and no decimals, so 1234567.6 shows as 1,234,568.
            if ((byte)cBoxiTypePay.SelectedIndex == 0)
                EditCashPayment.Text = string.Format("{0:N0}", dsFactors.dtDetail.Select("iStatus <> 3").Sum(r => r.Field<decimal>("NetPrice")));
            if ((byte)cBoxiTypePay.SelectedIndex == 2)
                EditCashPayment.Text = string.Format("{0:N0}", dsFactors.dtDetail.Select("Isnull(AmountPaid,0) <> 0 AND iStatus <> 3").Sum(r => r.Field<decimal>("AmountPaid")));

        }
        /// <summary>
        /// Refreshes the button states after the customer changes.
        /// </summary>
        private void DBCustomer_EditValueChanged(object sender, EventArgs e)
        {
            SetBtn();
        }
        /// <summary>
        /// Prints the current invoice (_Sn) in a print format. The format starts as fmF.Sn, and the
        /// picker dialog is shown when that is 0 or when bit 1 of iBitUser is set.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {

            int iFormat = 0;
            using (fmPrintFormat fmF = new fmPrintFormat((Int16)(byte)eFormatPrint.Factor, (Int16)0)) {
                iFormat = fmF.Sn;
                if (iFormat == 0 || (alrato.Global.cVariable.iBitUser & 1) == 1)
                {
                    if (fmF.ShowDialog() == DialogResult.OK)
                        iFormat = fmF.Sn;
                }
            }
            // No chosen format means no print. Cancelling the picker with no preset format also
            // ends here.
            if (iFormat == 0)
                return;
            obData.PrintFactor(iFormat, _Sn);
        }


        /// <summary>
        /// Index 1 forces payment type 0 and pattern 0, then locks the payment-type combo; any
        /// other index unlocks it.
        /// </summary>
        private void cBoxInty_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cBoxInty.SelectedIndex == 1)
            {
                cBoxiTypePay.SelectedIndex = 0;
                // The handlers are called directly so that their columns, totals and contract
                // controls update even if setting the index did not raise the event.
                cBoxiTypePay_SelectedIndexChanged(cBoxiTypePay, null);
                rgPattern.SelectedIndex = 0;
                rgPattern_SelectedIndexChanged(rgPattern, null);
                cBoxiTypePay.ReadOnly = false;
            }
            cBoxiTypePay.ReadOnly = cBoxInty.SelectedIndex == 1;
        }

        /// <summary>
        /// The AmountPaid column is shown only for payment type 2. Type 1 shows a cash payment of
        /// 0, and CashPaymentSet fills types 0 and 2.
        /// </summary>
        private void cBoxiTypePay_SelectedIndexChanged(object sender, EventArgs e)
        {
            GridViewData.Columns["AmountPaid"].Visible = (byte)cBoxiTypePay.SelectedIndex == 2;
            if ((byte)cBoxiTypePay.SelectedIndex == 1)
                EditCashPayment.Text = "0";
            CashPaymentSet();
        }

        /// <summary>
        /// Makes Enter move to the next visible column. On the last visible column it moves to the
        /// next row at Columns[1], which is indexed in the column collection and not in display
        /// order.
        /// </summary>
        private void DBGrid_ProcessGridKey(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (GridViewData.FocusedColumn.VisibleIndex == GridViewData.VisibleColumns.Count -1) 
                {
                    GridViewData.FocusedRowHandle = GridViewData.FocusedRowHandle + 1;
                    GridViewData.FocusedColumn = GridViewData.Columns[1];
                }
                else 
                {
                    GridViewData.FocusedColumn = GridViewData.GetVisibleColumn(GridViewData.FocusedColumn.VisibleIndex + 1);
                }
               
                // Resets the selection to just the newly focused cell.
                GridViewData.ClearSelection();
                GridViewData.SelectCell(GridViewData.FocusedRowHandle, GridViewData.FocusedColumn);
            }
        }

        /// <summary>
        /// Refreshes the button states after the invoice number changes.
        /// </summary>
        private void EditNumber_Properties_EditValueChanged(object sender, EventArgs e)
        {
            SetBtn();
        }

        /// <summary>
        /// Opens the selected customer in the customer editor, after a permission check on customer
        /// editing. The dialog result is not used afterwards.
        /// </summary>
        private void btnCustomerEdit_Click(object sender, EventArgs e)
        {
            if (cFunctions.NotAllowUser((int)eUserAllow.Customer + (byte)eUserAllow.Edit, 0, true))
                return;
            cCustomer customer = new cCustomer();
            customer.dtTarget = cVariable.dsBaseData.dtCustomer;
            using (fmCustomerUpdate fmC = new fmCustomerUpdate(customer))
            {
                fmC.TypeCall = (byte)eFactorTypeCall.AddEdit;
                fmC.Sn = DBCustomer.EditValue;
                if (fmC.ShowDialog() != DialogResult.OK)
                    return;
            }
        }
        /// <summary>
        /// Turns a click on an editor button inside a grid cell into an action, chosen by the name
        /// of the column's repository editor.
        /// </summary>
        private void DBGrid_MouseUp(object sender, MouseEventArgs e)
        {
            var viewInfo = (GridViewInfo)GridViewData.GetViewInfo();
            GridHitInfo hitInfo = GridViewData.CalcHitInfo(e.Location);
            GridCellInfo ci = viewInfo.GetGridCellInfo(hitInfo);

            // Only cells whose column has a repository editor go on. The editor's view info is
            // then treated as a button edit.
            if (ci == null || ci.Column == null || ci.Column.View == null || ci.Column.ColumnEdit == null) return;

               
            var point = GetCellPoint(ci, e.Location);
            var viewIn = (DevExpress.XtraEditors.ViewInfo.ButtonEditViewInfo)ci.ViewInfo;
            var args = viewIn.ButtonInfoByPoint(point);
            // Nothing happens unless a button was hit and the current row has a good (SnEntity not
            // 0).
            if(args != null && (int)((DataRowView)bs.Current)["SnEntity"] != 0)
            {
                // Contains is case-sensitive, so "btnGoodEdit" and "BtnEditGood" are separate
                // editors with separate actions.
                if (ci.Column.ColumnEditName.Contains("btnGoodEdit"))
                    OnButtonClick(args.Button);
                if (ci.Column.ColumnEditName.Contains("btnDelRecord"))
                    btnDelete_Click(btnDelete, null);
                if(ci.Column.ColumnEditName.Contains("BtnEditGood"))
                    EditGood("sName",(char)0);
            }
        }

        /// <summary>
        /// Opens the current row's good in the entity editor. On OK, it copies the saved values
        /// into every detail row that uses the same good, not only the current row.
        /// </summary>
        private void OnButtonClick(DevExpress.XtraEditors.Controls.EditorButton button)
        {
            if (cFunctions.NotAllowUser((int)eUserAllow.Entity + (int)eUserAllow.Edit, 0, true))
                return;
            cEntitys entity = new cEntitys();
            entity.dtTarget = cVariable.dsBaseData.dtEntitys;
            // bs.Position is remembered because the loop below walks bs from its first row and
            // would leave it on the last row.
            int iPos = bs.Position;
            int Idx = 0;
            using (fmEntityUpdate fmE = new fmEntityUpdate(entity))
            {
                fmE.TypeCall = (byte)eFactorTypeCall.AddEdit;
                fmE.Sn = ((DataRowView)bs.Current)["SnEntity"];
                if (fmE.ShowDialog() != DialogResult.OK)
                    return;
                bs.MoveFirst();
                // Idx counts the rows visited, so the loop stops after bs.Count steps.
                while (Idx < bs.Count)
                {
                    DataRowView drV = (DataRowView)bs.Current;
                    if ((int)drV["SnEntity"] == (int)fmE.Sn)
                    {
                        drV["sCode"] = entity.mData.sCode;
                        drV["sName"] = entity.mData.sName;
                        drV["sNameUnit"] = entity.mData.sNameUnit;
                        drV["sCodeGlobal"] = entity.mData.sCodeGlobal;
                        drV["sNameGlobal"] = entity.mData.sNameGlobal;
                        drV["TaxPercent"] = entity.mData.TaxRate;
                        // Commits each change right away, before the loop moves off the row.
                        bs.CurrencyManager.EndCurrentEdit();
                    }
                    Idx++;
                    bs.MoveNext();
                }
                bs.Position = iPos;
            }
        }

        /// <summary>
        /// Picks a sales contract that belongs to the selected customer. The lookup is filtered by
        /// SnCustomer, so a customer is required first.
        /// </summary>
        private void BtnSalesContract_Click(object sender, EventArgs e)
        {
            if (DBCustomer.GetSelectedDataRow() == null)
            {
                cDevMessageBox.Show(1, 0, "مشتری را انتخاب نمایید", string.Empty, string.Empty, false);
                return;
            }
            using (fmLookup fmlook = new fmLookup(cVariable.dsBaseData.dtSalesContract, false, "SnCustomer=" + DBCustomer.EditValue.ToString())  {
                SearchColumn = "sNumberInternal",
            })
            {
                if (fmlook.ShowDialog() != DialogResult.OK)
                    return;
                // Shows sNumberInternal when it is not blank and falls back to sNumber. The Sn in
                // Tag is what save stores as SnRefSalesContract.
                EditSalesContract.Text = fmlook.drSelect["sNumberInternal"].ToString().Trim() != string.Empty ? fmlook.drSelect["sNumberInternal"].ToString() : fmlook.drSelect["sNumber"].ToString();
                EditSalesContract.Tag = fmlook.drSelect["Sn"];
            }
        }

        /// <summary>
        /// Contract controls appear only for pattern index 1. When they are hidden, save clears the
        /// contract to 0.
        /// </summary>
        private void rgPattern_SelectedIndexChanged(object sender, EventArgs e)
        {
            EditSalesContract.Visible = rgPattern.SelectedIndex == 1;
            BtnSalesContract.Visible = rgPattern.SelectedIndex == 1;
        }

        /// <summary>
        /// Resets the form to add a new invoice: clears the detail rows, the Sn, the reference and
        /// the last-operation stamp. btnNew stays disabled until the next save turns it back on.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            _TypeCall = (byte)eFactorTypeCall.Add;
            _iDateLastOp = 0;
            _Sn = 0;
            _SnRef = 0;
            _bUpdate = false;
            dsFactors.dtDetail.Clear();
            EditCashPayment.Text = "0";
            btnAddRecord.Enabled = true;
            SetItemForTypeCall();
            SetBtn();
            btnNew.Enabled = false;
        }

        /// <summary>
        /// Exports the grid's contents to Excel.
        /// </summary>
        private void BtnExcel_Click(object sender, EventArgs e)
        {
            alrato.DeskTop.Global.cFunctions.ExportToExcel(GridViewData);
        }

        /// <summary>
        /// Typing in the customer box opens a customer lookup seeded with the key, searching
        /// sNameCompelete. Enter, Tab and Escape are ignored, and so is all typing while adding is
        /// disabled.
        /// </summary>
        private void DBCustomer_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (btnAddRecord.Enabled && e.KeyChar != (char)Keys.Enter && e.KeyChar != (char)Keys.Tab && e.KeyChar != (char)Keys.Escape)
            {
                using (fmLookup fmlook = new fmLookup(cVariable.dsBaseData.dtCustomer, false, string.Empty)
                {
                    SearchColumn = "sNameCompelete",
                    PressKey = e.KeyChar
                })
                {
                    e.Handled = false;
                    if (fmlook.ShowDialog() != DialogResult.OK)
                        return;
                    DBCustomer.EditValue = fmlook.drSelect["Sn"];
                }
            }
        }

        /// <summary>
        /// Same customer lookup as typing in the box, but without a seed key.
        /// </summary>
        private void btn_OpenCustomer_Click(object sender, EventArgs e)
        {
            using (fmLookup fmlook = new fmLookup(cVariable.dsBaseData.dtCustomer, false, string.Empty)
            {
                SearchColumn = "sNameCompelete",
            })
            {
                if (fmlook.ShowDialog() != DialogResult.OK)
                    return;
                DBCustomer.EditValue = fmlook.drSelect["Sn"];
            }
        }

        /// <summary>
        /// Checks the date when focus leaves the editor. Unlike save, the result is not used to
        /// block anything.
        /// </summary>
        private void EditDate_Leave(object sender, EventArgs e)
        {
            alrato.DeskTop.Global.cFunctions.ChecksDate(sender, ((DevExpress.XtraEditors.TextEdit)sender).Text, 5, 0, 0);
        }

        /// <summary>
        /// The lookup sets the currency's abbreviation as text and its Sn as Tag. Save parses that
        /// Tag into SnCurrency.
        /// </summary>
        private void btnCurr_Click(object sender, EventArgs e)
        {
            using (fmLookup fmlook = new fmLookup(cVariable.dsBaseData.dtCurrency, false, string.Empty)
            {
                SearchColumn = "sName",
            })
            {
                if (fmlook.ShowDialog() != DialogResult.OK)
                    return;
                EditCurrency.Text = fmlook.drSelect["LatinAbbreviation"].ToString();
                EditCurrency.Tag = fmlook.drSelect["Sn"];
            }
        }

        /// <summary>
        /// Adding or moving between rows sets _bUpdate, the same flag btnAddRecord_Click sets.
        /// </summary>
        private void bs_AddingNew(object sender, AddingNewEventArgs e)
        {
            _bUpdate = true;
        }

        private void bs_CurrentChanged(object sender, EventArgs e)
        {
            _bUpdate = true;
        }

        private void DBGrid_Click(object sender, EventArgs e)
        {
        }
    }
}
