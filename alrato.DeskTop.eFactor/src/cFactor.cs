/*
 * Reads and writes sales invoices through named stored procedures, and turns the results into
 * display columns, e-invoice data sets and printed reports. Every method follows one pattern:
 * assign ActiveProcedure, set named parameters, call CallStoreProcedure, then read dicOutPutParam,
 * dicCurrData, ErrorNumber or Sn from the inherited data module. Loaded header and bill-of-lading
 * data live in two model objects that deserialization replaces whole, so references taken earlier
 * from HeaderData or BillOfLading go stale after a reload. UpdateData fills its parameters from
 * HeaderData, so HeaderData must be filled before a save. UpdateBillOfLading chains UpdateData
 * with a second procedure.
 */
using DevExpress.XtraEditors.TextEditController;
using alrato.DeskTop.Cmn;
using alrato.DeskTop.eFactor.Models;
using alrato.DeskTop.Global;
using alrato.Global;
using alrato.Global.SdkNoCSR;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Data.SqlTypes;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TaxCollectData.Library;

namespace alrato.DeskTop.eFactor
{
    public class cFactor : alrato.DeskTop.DataLayer.clDataModule
    {
        /// <summary>
        /// Invoice header state: UpdateData sends it, GetDataFactor replaces it.
        /// </summary>
        cFactorHeaderModel _HeaderData;
        /// <summary>
        /// Bill-of-lading state: UpdateBillOfLading sends it, GetBillOfLading replaces it.
        /// </summary>
        cBillOfLadingModel _BillOfLading;

        /// <summary>
        /// Read-only, but the object behind it is swapped on each successful load, so callers
        /// should read it again after GetDataFactor.
        /// </summary>
        public cFactorHeaderModel HeaderData { get=> _HeaderData; }
        public cBillOfLadingModel BillOfLading { get=> _BillOfLading; }

        /// <summary>
        /// Both models start as empty objects, so HeaderData and BillOfLading are not null before
        /// the first load.
        /// </summary>
        public cFactor()
        {
            _HeaderData = new cFactorHeaderModel();
            _BillOfLading = new cBillOfLadingModel();
        }

        /// <summary>
        /// Saves an invoice: call-type, key and last-operation stamp come from the arguments, and
        /// every header field comes from HeaderData. Lines are optional and travel as one XML
        /// document.
        /// </summary>
        public void UpdateData(byte _iTypeCall, object _Sn, long _iDateLastOp, DataTable dtXml = null)
        {
            ActiveProcedure = "FactorUpdate";
            SetParam("@TypeCall", _iTypeCall);
            SetParam("@Sn", _Sn);
            SetParam("@iDateLastOp", _iDateLastOp);

            SetParam("@iPattern", _HeaderData.iPattern);
            SetParam("@sNumber", _HeaderData.sNumber);
            SetParam("@iDate", _HeaderData.iDate);
            SetParam("@SnCustomer", _HeaderData.SnCust);
            SetParam("@iTypeFactor", _HeaderData.iTypeFactor);
            SetParam("@inty", _HeaderData.inty);
            SetParam("@iStatus", _HeaderData.iStatus);
            SetParam("@iTypePay", _HeaderData.iTypePay);

            // Taken from a global setting, not from the header model.
            SetParam("@bActiveOtherData", alrato.Global.cVariable.bActiveFactorOtherData);

            SetParam("@iDateOrder", _HeaderData.iDateOrder);
            SetParam("@sNumberOrder", _HeaderData.sNumberOrder);
            SetParam("@sNumberTransfer", _HeaderData.sNumberTransfer);
            SetParam("@sNumberInternal", _HeaderData.sNumberInternal);
            SetParam("@sCodeTaf", _HeaderData.sCodeTaf);
            SetParam("@SnCurrency", _HeaderData.SnCurrency);
            SetParam("@scc", _HeaderData.scc.ToString());
            SetParam("@cdcn", _HeaderData.cdcn.ToString());
            SetParam("@sDescription", _HeaderData.sDescription.ToString());
            SetParam("@cdcd", _HeaderData.cdcd);
            SetParam("@exr", _HeaderData.exr);
            SetParam("@exr", _HeaderData.exr);
            SetParam("@sDescription", _HeaderData.sDescription);
            SetParam("@bAddDescription", _HeaderData.bAddDescription);

            SetParam("@SnRefSalesContract", _HeaderData.SnRefSalesContract);
            SetParam("@scln", _HeaderData.scln.ToString());

            // Set to null first so the parameter always exists; it is replaced only when a line
            // table is given.
            SetParam("@XmlDetail", null);
            if (dtXml != null)
            {
                // The DataTable is serialized with WriteXml into memory and wrapped as SqlXml for
                // the procedure's XML parameter.
                var ms = new MemoryStream();
                dtXml.WriteXml(ms);
                SetParam("@XmlDetail", new SqlXml(ms));
            }

            CallStoreProcedure(null, false, true);
        }

        /// <summary>
        /// Loads invoice headers in a number and date range into Table, then fills display columns
        /// row by row from the returned codes and the cached customer table.
        /// </summary>
        public void GetData(byte _iTypeCall, DataTable Table, string _sNumberMin, string _sNumberMax, int _iDateMin, int _iDateMax, byte _iStatus, byte _iStatusInSystem, byte _iTypeFactor)
        {
            ActiveProcedure = "FactorHeaderTbl";
            SetParam("@TypeCall", _iTypeCall);
            // Trim throws if either bound is null, so callers must pass strings, even empty ones.
            SetParam("@sNumberMin", _sNumberMin.Trim());
            SetParam("@sNumberMax", _sNumberMax.Trim());
            SetParam("@iDateMin", _iDateMin);
            SetParam("@iDateMax", _iDateMax);
            SetParam("@iStatus", _iStatus);
            SetParam("@iStatusInSystem", _iStatusInSystem);
            SetParam("@iTypeFactor", _iTypeFactor);
            CallStoreProcedure(Table, true, false);
            foreach (DataRow dr in Table.Rows)
            {
                // The unboxing casts need the columns to hold exactly byte, or they throw
                // InvalidCastException. iStatus 5 and 1 each get their own label, and any other
                // value gets the third label.
                dr["sStatus"] = (byte)dr["iStatus"] == 5 ? "ثبت اولیه" : (byte)dr["iStatus"] == 1 ? "تایید شده" : "ابطالی";
                dr["sType"] = cSetRef.GetiBitTaxSystemDescription((byte)dr["iTypeFactor"], (byte)dr["iBitTaxSystem"]);
                // inty 1 and 2 get their own labels; every other value, 0 included, falls to the
                // third.
                dr["sNameinty"] = (byte)dr["inty"] == 1 ? "اول" : (byte)dr["inty"] == 2 ? "دوم" : "سوم";
                dr["sNamePattern"] = cSetRef.GetPatternName((byte)dr["iPattern"]);
                // Linear search of the in-memory customer cache for each row. SnCustomer must be
                // an int column.
                var customer = cVariable.dsBaseData.dtCustomer.FirstOrDefault(k => k.Sn == (int)dr["SnCustomer"]);
                // With no matching customer the name and code columns keep whatever the procedure
                // returned.
                if (customer != null)
                {
                    dr["sName"] = (customer.sName + " " + customer.sFamily).Trim();
                    dr["sCodeBranch"] = customer.sCodeBranch.Trim();
                    dr["sCodeCustomer"] = customer.sCode.Trim();
                    dr["NationalCode"] = customer.NationalCode.Trim();
                    dr["eCode"] = customer.EconomicCode.Trim();
                    dr["PostalCode"] = customer.PostalCode.Trim();
                }
            }
        }

        /// <summary>
        /// Archive form of GetData, with no status or type filters. It takes the pattern title from
        /// GetTitleValues(1, …) instead of GetPatternName and does not fill sCodeBranch.
        /// </summary>
        public void GetDataArchive(byte _iTypeCall, DataTable Table,
                                        string _sNumberMin, string _sNumberMax, int _iDateMin, int _iDateMax)
        {
            ActiveProcedure = "FactorArchiveTbl";
            SetParam("@TypeCall", _iTypeCall);
            SetParam("@sNumberMin", _sNumberMin.Trim());
            SetParam("@sNumberMax", _sNumberMax.Trim());
            SetParam("@iDateMin", _iDateMin);
            SetParam("@iDateMax", _iDateMax);
            CallStoreProcedure(Table, true, false);
            foreach (DataRow dr in Table.Rows)
            {
                dr["sStatus"] = (byte)dr["iStatus"] == 5 ? "ثبت اولیه" : (byte)dr["iStatus"] == 1 ? "تایید شده" : "ابطالی";
                dr["sType"] = cSetRef.GetiBitTaxSystemDescription((byte)dr["iTypeFactor"], (byte)dr["iBitTaxSystem"]);
                dr["sNameinty"] = (byte)dr["inty"] == 1 ? "اول" : (byte)dr["inty"] == 2 ? "دوم" : "سوم";
                dr["sNamePattern"] = cSetRef.GetTitleValues(1, (byte)dr["iPattern"]);
                var customer = cVariable.dsBaseData.dtCustomer.FirstOrDefault(k => k.Sn == (int)dr["SnCustomer"]);
                if (customer != null)
                {
                    dr["sName"] = (customer.sName + " " + customer.sFamily).Trim();
                    dr["sCodeCustomer"] = customer.sCode.Trim();
                    dr["NationalCode"] = customer.NationalCode.Trim();
                    dr["eCode"] = customer.EconomicCode.Trim();
                    dr["PostalCode"] = customer.PostalCode.Trim();
                }
            }
        }

        /// <summary>
        /// Records the tax system's response for invoice _SnCurr. Every string argument is trimmed,
        /// so none may be null.
        /// </summary>
        public void eFactorUpdate(byte TypeCall, int _SnCurr, string TaxId, string UID, string ReferenceNumber, string Status, string ErrorCode, string ErrorDetail)
        {
            ActiveProcedure = "eFactorUpdate";
            SetParam("@TypeCall", TypeCall);
            SetParam("@Sn", _SnCurr);
            SetParam("@TaxId", TaxId.Trim());
            SetParam("@UID", UID.Trim());
            SetParam("@ReferenceNumber", ReferenceNumber.Trim());
            SetParam("@Status", Status.Trim());
            SetParam("@ErrorCode", ErrorCode.Trim());
            SetParam("@ErrorDetail", ErrorDetail.Trim());
            CallStoreProcedure(null, false, true);
            // For call type 22, a failed update is also written to a text file so the response is
            // not lost. Sn 15 gives a name of the form e15_ followed by the current iDateNow.
            if (TypeCall == 22 && ErrorNumber > 0)
            {
                // The eFactorDB folder under the startup path must already exist. A second failure
                // for the same invoice on the same date overwrites the earlier file.
                using (StreamWriter sw = new StreamWriter(Application.StartupPath.ToString() + "\\eFactorDB\\e" + _SnCurr.ToString() + "_" + alrato.Global.cVariable.iDateNow.ToString() + ".txt"))
                {
                    sw.WriteLine("Sn =" + _SnCurr.ToString());
                    sw.WriteLine("TaxId =" + TaxId.Trim());
                    sw.WriteLine("UID =" + UID.Trim());
                    sw.WriteLine("ReferenceNumber =" + ReferenceNumber.Trim());
                    sw.WriteLine("Status =" + Status.Trim());
                    sw.WriteLine("ErrorCode =" + ErrorCode.Trim());
                    sw.WriteLine("ErrorDetail =" + ErrorDetail.Trim());
                }
            }
        }
        /// <summary>
        /// Asks the procedure to check invoice _Sn. Any rows it returns go into dtError, and
        /// _Confirm is passed as the confirm flag.
        /// </summary>
        public void FactorControl(int _Sn, DataTable dtError, byte _Confirm)
        {
            ActiveProcedure = "FactorControl";
            SetParam("@Sn", _Sn);
            SetParam("@bConfirm", _Confirm);
            CallStoreProcedure(dtError, false, false);
        }

        /// <summary>
        /// Loads the lines of one invoice into dt. The header comes back as JSON in the output
        /// parameter Header, which is sent as an empty string so it can be returned.
        /// </summary>
        public void GetDataFactor(byte _iType, object _Sn, DataTable dt)
        {
            ActiveProcedure = "FactorGetData";
            SetParam("@Sn", _Sn);
            SetParam("@iType", _iType);
            SetParam("@Header", "");
            CallStoreProcedure(dt, true, false);
            string jsonString = dicOutPutParam["Header"].ToString();
            // Resets SnCust before parsing. If the JSON is not valid, the old header object stays
            // with SnCust 0, and callers can use that as the "not found" sign.
            _HeaderData.SnCust = 0;
            if (alrato.DeskTop.Global.cFunctions.IsJsonValid(jsonString))
                _HeaderData = JsonConvert.DeserializeObject<cFactorHeaderModel>(jsonString);
        }
        
        /// <summary>
        /// Same pattern as GetDataFactor, with the JSON in the Data output parameter. If the JSON
        /// is invalid, BillOfLading stays with SnCust 0.
        /// </summary>
        public void GetBillOfLading(byte _iType, object _Sn, DataTable dt)
        {
            ActiveProcedure = "FactorBillOfLadingGetData";
            SetParam("@Sn", _Sn);            
            CallStoreProcedure(dt, true, false);
            string jsonString = dicOutPutParam["Data"].ToString();
            _BillOfLading.SnCust = 0;
            if (alrato.DeskTop.Global.cFunctions.IsJsonValid(jsonString))
                _BillOfLading = JsonConvert.DeserializeObject<cBillOfLadingModel>(jsonString);
        }

        /// <summary>
        /// Saves a bill of lading: its header and lines through UpdateData, then the fields of
        /// BillOfLading on the saved invoice through FactorBillOfLadingUpdate.
        /// </summary>
        public void UpdateBillOfLading(byte _iTypeCall, object _Sn, long _iDateLastOp, DataTable dtXml = null)
        {
            // The header and lines must save first; any error stops here and the bill-of-lading
            // fields are not written.
            UpdateData(_iTypeCall, _Sn, _iDateLastOp, dtXml);
            if (ErrorNumber > 0)
                return;
            // Reads the key from the module's Sn after the save, not from _Sn, so a newly inserted
            // invoice gets its bill of lading too.
            object _SnSaved = Sn;
            ActiveProcedure = "FactorBillOfLadingUpdate";
            SetParam("@Sn", _SnSaved);
            SetParam("@Serial", _BillOfLading.Serial);
            SetParam("@iDateBillOfLading", _BillOfLading.iDateBillOfLading);
            SetParam("@NationlIDDriver", _BillOfLading.NationlIDDriver);
            SetParam("@NationlIDSender", _BillOfLading.NationlIDSender);
            SetParam("@NationlIDReceiver", _BillOfLading.NationlIDReceiver);
            SetParam("@cno", _BillOfLading.cno);
            SetParam("@tonw", _BillOfLading.tonw);
            SetParam("@SnGoodTransfer", _BillOfLading.SnGoodTransfer);
            SetParam("@RefOCity", _BillOfLading.RefOCity);
            SetParam("@RefDCity", _BillOfLading.RefDCity);
            CallStoreProcedure(null, false, false);
        }

        /// <summary>
        /// Returns the MaxNumber value the procedure leaves in dicCurrData, as a string.
        /// </summary>
        public string GetMaxNumber()
        {
            ActiveProcedure = "FactorGetNumber";
            CallStoreProcedure(null, false, false);
            return dicCurrData["MaxNumber"].ToString();
        }

        /// <summary>
        /// Returns the iNumber and iDate values from the procedure's current-row data, in that
        /// order, both as strings.
        /// </summary>
        public (string, string) GetMaxData()
        {
            ActiveProcedure = "FactorGetMaxData";
            CallStoreProcedure(null, false, false);
            return (dicCurrData["iNumber"].ToString(), dicCurrData["iDate"].ToString());
        }

        /// <summary>
        /// Returns nothing itself; the outcome is left in the inherited module state for the caller
        /// to read.
        /// </summary>
        public void CheckBindingBeforSetiNumber(byte _iBinding, byte _iTypeBinding, int _iDateMin, int _iDateMax)
        { 
             ActiveProcedure = "FactorCheckBindingBeforSetiNumber";
            SetParam("@iBinding", _iBinding);
            SetParam("@iTypeBinding", _iTypeBinding);
            SetParam("@iDateMin", _iDateMin);
            SetParam("@iDateMax", _iDateMax);
            CallStoreProcedure(null, false, false);
        }

        /// <summary>
        /// The value goes through a string to Convert.ToInt32, so a non-numeric result throws
        /// FormatException.
        /// </summary>
        public int GetMaxiNumberSending()
        {
            ActiveProcedure = "FactorGetMaxValueSending";
            CallStoreProcedure(null, false, false);
            return Convert.ToInt32(dicCurrData["iNumber"].ToString());            
        }

        /// <summary>
        /// Reuses the FactorUpdate procedure with call type 21 and only the key, without the header
        /// fields UpdateData sends.
        /// </summary>
        public void FactorRounding(object _Sn)
        {
            ActiveProcedure = "FactorUpdate";
            SetParam("@TypeCall", 21);
            SetParam("@Sn", _Sn);            
            CallStoreProcedure(null, false, false);
        }

        /// <summary>
        /// Loads invoice _Sn with type 254, fills the shared report parameters and data table, then
        /// prints report file SnFile.
        /// </summary>
        public void PrintFactor(int SnFile, object _Sn)
        {
            DataTable dt = new DataTable();
            ActiveProcedure = "FactorGetData";
            SetParam("@Sn", _Sn);
            SetParam("@iType", 254);
            SetParam("@Header", "");
            CallStoreProcedure(dt, true, false);
            string jsonString = dicOutPutParam["Header"].ToString();
            cjFactorHeaderPrint _header = new cjFactorHeaderPrint();
            // iDate 0 is the marker for a missing invoice: it survives only when the Header JSON
            // is invalid or holds no date.
            _header.iDate = 0;
            if (alrato.DeskTop.Global.cFunctions.IsJsonValid(jsonString))
                _header = JsonConvert.DeserializeObject<cjFactorHeaderPrint>(jsonString);

            if (_header.iDate == 0)
            {
                cDevMessageBox.Show((byte)TypeMessage.Error, 0, "فاکتور پیدا نشد. مجدد اطلاعات را فراخوانی کنید.", "Sn=" + _Sn.ToString(), "", true);
                return;
            }

            // The company row comes from the cache by the global IDCompany. The indexer calls that
            // follow need that row to exist.
            var rCompany = cVariable.dsBaseData.dtCompany.FirstOrDefault(k => k.Sn == alrato.Global.cVariable.IDCompany);
            // frxParameter and frxDataTable are shared, so they are cleared before filling;
            // otherwise values from the previous print would remain.
            alrato.DeskTop.Cmn.cVariable.frxParameter.Clear();
            alrato.DeskTop.Cmn.cVariable.frxParameter.Add("pNamePrint", " صورت حساب فروش کالا و خدمات -" +
                cVariable.dsBaseData.dtTypeFactor.Where(sType => sType.iValue == _header.iTypeFactor)
                .Select(sType => sType.sName).FirstOrDefault()
                );            

            alrato.DeskTop.Cmn.cVariable.frxParameter.Add("pTaxID", _header.TaxID);
            alrato.DeskTop.Cmn.cVariable.frxParameter.Add("psNumber", _header.sNumber);
            alrato.DeskTop.Cmn.cVariable.frxParameter.Add("pIrtaxid", _header.Irtaxid);
            alrato.DeskTop.Cmn.cVariable.frxParameter.Add("psettlementMethod", _header.setm);
            alrato.DeskTop.Cmn.cVariable.frxParameter.Add("pStatus", _header.iStatus == 5 ? "ثبت اولیه" : _header.iStatus == 1 ? "تایید شده" : "ابطالی");
            // .Value requires both iTypeFactor and iBitTaxSystem to be non-null, or
            // InvalidOperationException is thrown.
            alrato.DeskTop.Cmn.cVariable.frxParameter.Add("pType", cSetRef.GetiBitTaxSystemDescription(_header.iTypeFactor.Value, _header.iBitTaxSystem.Value));
            alrato.DeskTop.Cmn.cVariable.frxParameter.Add("pDateProvider", alrato.Global.cVariable.sDateNowLTR);
            // Issue date and creation date both come from the invoice's iDate.
            alrato.DeskTop.Cmn.cVariable.frxParameter.Add("pDateIssuing", alrato.Global.cFunctions.ConvertiDateTosDate(_header.iDate.ToString(), true));
            alrato.DeskTop.Cmn.cVariable.frxParameter.Add("pDateCreate", alrato.Global.cFunctions.ConvertiDateTosDate(_header.iDate.ToString(), true));

            alrato.DeskTop.Cmn.cVariable.frxParameter.Add("pNameCompany", alrato.Global.cVariable.sNameCompany);
            alrato.DeskTop.Cmn.cVariable.frxParameter.Add("pNationalIC", rCompany["NationalID"].ToString());
            alrato.DeskTop.Cmn.cVariable.frxParameter.Add("pEconomicCode", rCompany["EconomicCode"].ToString());
            alrato.DeskTop.Cmn.cVariable.frxParameter.Add("pTel", rCompany["sTel"].ToString());
            alrato.DeskTop.Cmn.cVariable.frxParameter.Add("psAddress", rCompany["sAddress"].ToString());
            alrato.DeskTop.Cmn.cVariable.frxParameter.Add("pPostalCode", rCompany["PostalCode"].ToString());

            alrato.DeskTop.Cmn.cVariable.frxParameter.Add("pcName", _header.NameCustomer);
            alrato.DeskTop.Cmn.cVariable.frxParameter.Add("pcNationalIC", _header.NationalCode);
            alrato.DeskTop.Cmn.cVariable.frxParameter.Add("pcEconomicCode", _header.EconomicCode);
            alrato.DeskTop.Cmn.cVariable.frxParameter.Add("pcTel", _header.Tel);
            alrato.DeskTop.Cmn.cVariable.frxParameter.Add("pcAddress", _header.sAddress);
            alrato.DeskTop.Cmn.cVariable.frxParameter.Add("pcPostalCode", _header.PostalCode);

            alrato.DeskTop.Cmn.cVariable.frxParameter.Add("pcsDescription", _header.sDescription);

            alrato.DeskTop.Cmn.cVariable.frxDataTable.Clear();
            // The invoice lines loaded above become the report's only data table.
            alrato.DeskTop.Cmn.cVariable.frxDataTable.Add(dt);
            alrato.DeskTop.Cmn.cFunctions.FastReportPrint(1, SnFile, null);
        }

        /// <summary>
        /// Builds the data sets for sending one e-invoice: header, lines, payments and, for one
        /// pattern only, goods.
        /// </summary>
        public void FillDataeFactor(byte _TypeCall, int _SnCurr, long _iDateLastOp, DataTable dtMaster, DataTable dtDetail, DataTable dtPayment, DataTable dtGoods)
        {
            // The three dependent tables are cleared first, so an early return below leaves them
            // empty instead of holding another invoice's rows.
            dtDetail.Clear();
            dtPayment.Clear();
            dtGoods.Clear();
            ActiveProcedure = "eFactorHeaderJason";
            SetParam("@TypeCall", _TypeCall);
            SetParam("@Sn", _SnCurr);
            SetParam("@iDateLastOp", _iDateLastOp);
            CallStoreProcedure(dtMaster, true, false);
            // With no header row, nothing else is loaded.
            if (dtMaster.Rows.Count == 0)
                return;

            ActiveProcedure = "eFactorDetailJason";
            SetParam("@Sn", _SnCurr);
            CallStoreProcedure(dtDetail, true, false);

            ActiveProcedure = "eFactorPaymentsJason";
            SetParam("@Sn", _SnCurr);
            CallStoreProcedure(dtPayment, true, false);

            // Goods rows are loaded only when the header's inp is 8. inp must be an int column for
            // the cast.
            if ((int)dtMaster.Rows[0]["inp"] != 8)
                return;

            ActiveProcedure = "eFactorGoodsJason";
            SetParam("@Sn", _SnCurr);
            CallStoreProcedure(dtGoods, true, false);

        }

        /// <summary>
        /// Loads the sending records of invoice SnFactor within the date range into dt.
        /// </summary>
        public void FillFactorSending(int SnFactor, DataTable dt, int iDateMin, int iDateMax)
        {
            ActiveProcedure = "eFactorSendingTbl";
            SetParam("@SnFactor", SnFactor);
            SetParam("@iDateMin", iDateMin);
            SetParam("@iDateMax", iDateMax);
            CallStoreProcedure(dt, true, false);
        }
    }
}
