/*
 * Wraps stored procedures behind small classes built on clDataModule: each call picks a procedure
 * through ActiveProcedure, binds its inputs with SetParam and then runs CallStoreProcedure. Read
 * methods hand a caller-supplied DataTable to that call. Write methods send a TypeCall byte plus
 * field values, taken from a model object or from public properties, and pass null in place of a
 * table. The procedure name and bound parameters live in the inherited state, so every method must
 * set them before it invokes CallStoreProcedure.
 */
using System.Data;
using alrato.DeskTop.Cmn;
using alrato.DeskTop.Global;
using alrato.DeskTop.DataLayer;
using alrato.DeskTop.eFactor.Models;
using System;
using static alrato.DeskTop.Cmn.clConDB;



namespace alrato.DeskTop.eFactor
{
    /// <summary>
    /// Two procedures share one instance, so each method sets ActiveProcedure itself rather than
    /// the constructor doing it.
    /// </summary>
    public class cEntitys : clDataModule
    {
        /// <summary>
        /// Holds the values UpdateData sends. It is created once per instance, and callers fill its
        /// fields before each update.
        /// </summary>
        public cEntityModel mData;
        public cEntitys()
        {
            mData = new cEntityModel();
        }
        /// <summary>
        /// Runs the listing procedure with no parameters, passing the caller's table to
        /// CallStoreProcedure to receive the rows.
        /// </summary>
        public void GetData(DataTable Table)
        {
            ActiveProcedure = "EntitysTbl";
            CallStoreProcedure(Table, true);
        }
        /// <summary>
        /// Sends every field of mData, so a caller must load the whole record, not only changed
        /// fields. TypeCall is forwarded unchanged for the procedure to interpret.
        /// </summary>
        public void UpdateData(byte TypeCall)
        {
            ActiveProcedure = "EntitysUpdate";
            SetParam("@TypeCall", TypeCall);
            SetParam("@Sn", mData.Sn);
            SetParam("@IsGood", mData.IsGood);                

			SetParam("@sCodeGlobal", mData.sCodeGlobal.ToString());
            SetParam("@sNameGlobal", mData.sNameGlobal.ToString());
            SetParam("@TaxRate", mData.TaxRate);
			SetParam("@sCode", mData.sCode.ToString());
            SetParam("@sName", mData.sName.ToString());
            SetParam("@SnUnit", mData.SnUnit);
            SetParam("@odt", mData.odt.ToString());
            SetParam("@SnUnit", mData.SnUnit);
            SetParam("@odr", mData.odr);
            SetParam("@olt", mData.olt.ToString());
            SetParam("@olr", mData.olr);
            SetParam("@InActive", mData.InActive);
            CallStoreProcedure(null, false, true);
        }
    }
    
    
    /// <summary>
    /// Follows the same model-driven pattern as cEntitys, adding a single-value lookup.
    /// </summary>
    public class cCustomer : clDataModule
	{
		public cCustomerModel mData;
        
		

		public cCustomer()
		{
			mData = new cCustomerModel();
		}
        
		

        public void GetData(DataTable Table)
		{
			ActiveProcedure = "CustomerTbl";
			CallStoreProcedure(Table, true);
		}

        

        /// <summary>
        /// Reads its result from dicCurrData after the call, not from a table, so only the first
        /// value under "sCode" comes back.
        /// </summary>
        public string GetCodeInquiry(int _Sn)
		{
			ActiveProcedure = "CustomerEconomicInfo";              
            
			SetParam("@Sn", _Sn);
			CallStoreProcedure(null, false);
			
			// An empty dicCurrData, meaning nothing was found for _Sn, yields string.Empty rather
			// than a missing-key exception. A stored DBNull passes through Convert.ToString as an
			// empty string.
			return dicCurrData.Count == 0 ? string.Empty : Convert.ToString(dicCurrData["sCode"]);
        }

		/// <summary>
		/// Unlike cEntitys, these fields go to SetParam as-is without ToString, so their values
		/// reach the procedure with their own types.
		/// </summary>
		public void UpdateData(byte TypeCall)
        {
            ActiveProcedure = "CustomerUpdate";
            SetParam("@TypeCall", TypeCall);
			SetParam("@Sn", mData.Sn);
			SetParam("@SnRefType", mData.SnRefType);
			SetParam("@sCode", mData.sCode);
			SetParam("@sName", mData.sName);
			SetParam("@sFamily", mData.sFamily);
			SetParam("@NationalCode", mData.NationalCode);
			SetParam("@EconomicCode", mData.EconomicCode);
			SetParam("@Tel", mData.Tel);
			SetParam("@Mobile", mData.Mobile);
			SetParam("@SnCity", mData.SnCity);
			SetParam("@sAddress", mData.sAddress);
			SetParam("@PostalCode", mData.PostalCode);
			SetParam("@sCodeBranch", mData.sCodeBranch);
			SetParam("@iBitSetting", mData.iBitSetting);            
            CallStoreProcedure(null, false, true);
        }
	}
    
    /// <summary>
    /// Has no model. Values come in as arguments, and the single procedure name is fixed once in
    /// the constructor for both methods.
    /// </summary>
    public class cCity : clDataModule
    {
        public cCity()
        {
            ActiveProcedure = "CityUpdate";
        }
        

        

        public void UpdateData(byte TypeCall, object _Sn, byte _SnProvince, string _sCode, string _sName ,string _sCodeBillOfLading , bool _bNear, string _sNamebNear)            
        {
            SetParam("@TypeCall", TypeCall);
            SetParam("@Sn", _Sn);
            SetParam("@SnProvince", _SnProvince);
            SetParam("@sCode", _sCode);
            SetParam("@sName", _sName);
            SetParam("@sCodeBillOfLading", _sCodeBillOfLading);
            SetParam("@bNear", _bNear);
            SetParam("@sNameNear", _sNamebNear);
            CallStoreProcedure(null, false, true);
        }
        
        /// <summary>
        /// Uses the same CityUpdate procedure with a fixed TypeCall of 4, sending the current city
        /// and its replacement instead of city details.
        /// </summary>
        public void ReplaceCity(object _SnCurr, object _SnReplace)
        {
            SetParam("@TypeCall", (byte)4);
            SetParam("@Sn", _SnCurr);
            SetParam("@SnReplace", _SnReplace);
            CallStoreProcedure(null, false, true);
        }
    }   

    
    /// <summary>
    /// Like cCity, sets its one procedure name in the constructor and takes every value as an
    /// argument.
    /// </summary>
    public class cGoods : clDataModule
    {
        public cGoods()
        {
            ActiveProcedure = "GoodsUpdate";
        }
                
        public void UpdateData(byte TypeCall, object _Sn, string _sName, string _sCodeGlobal, string _sNameGlobal)
        {
            SetParam("@TypeCall", TypeCall);
            SetParam("@Sn", _Sn);
            SetParam("@sName", _sName);
            SetParam("@sCodeGlobal", _sCodeGlobal);
            SetParam("@sNameGlobal", _sNameGlobal);
            CallStoreProcedure(null, false, true);
        }        
    }

    /// <summary>
    /// Public properties act as the input record for UpdateData. They keep their values between
    /// calls, so any property not reassigned is sent again with its previous value.
    /// </summary>
    public class cFinancialCompany : clDataModule
    {
        public bool bConfirm { get; set; }
        
        public string CPerson { get; set; }

        public string CPersonTel { get; set; }

        public short SnUserFinancial { get; set; }
        
        public int SnDetail { get; set; }

        public int iDate { get; set; }

        public decimal Price { get; set; }

        public decimal PricePay { get; set; }

        public decimal PriceCompany { get; set; }

        public string sDescription { get; set; }

        public cFinancialCompany()
        {

        }

        public void FinancialCompany(DataTable Table)
        {
            ActiveProcedure = "UserFinancialCompanyTbl";
            CallStoreProcedure(Table, true);            
        }

        public void FinancialDetail(DataTable Table)
        {           
            ActiveProcedure = "UserFinancialCompanyDetailTbl";
            CallStoreProcedure(Table, true);
        }

        /// <summary>
        /// Only this read passes a filter. SnRef restricts the pay rows returned into Table.
        /// </summary>
        public void FinancialPay(DataTable Table, int SnRef)
        {
            ActiveProcedure = "UserFinancialCompanyDetailPayTbl";
            SetParam("@SnRef", SnRef);
            CallStoreProcedure(Table, true);
        }

        /// <summary>
        /// Sets the procedure name each time, because the read methods above change ActiveProcedure
        /// on the same instance.
        /// </summary>
        public void UpdateData(byte TypeCall, byte iType, object _Sn)
        {
            ActiveProcedure = "UserFinancialUpdate";

            SetParam("@TypeCall", TypeCall);
            SetParam("@iType", iType);
            SetParam("@Sn", _Sn);
            
            SetParam("@CPerson", CPerson);
            SetParam("@CPersonTel", CPersonTel);

            SetParam("@SnUserFinancial", SnUserFinancial);
            SetParam("@SnDetail", SnDetail);
            SetParam("@iDate", iDate);
            SetParam("@Price", Price);


            SetParam("@PricePay", PricePay);
            SetParam("@PriceCompany", PriceCompany);
            SetParam("@sDescription", sDescription);
            

            SetParam("@bConfirm", bConfirm);

            CallStoreProcedure(null, false, true);
        }
    }

    /// <summary>
    /// Pairs a sales contract model with one list read and one write.
    /// </summary>
    public class cSalesContracts : clDataModule
    {
        
        public cSalesContractModel mData;

        public cSalesContracts()
        {
            
            mData = new cSalesContractModel();
        }

        public void GetData(DataTable Table)
        {
            ActiveProcedure = "SalesContractTbl";
            CallStoreProcedure(Table, true);
        }

        /// <summary>
        /// Takes Sn from the argument, not from mData, and the rest of the record from mData.
        /// </summary>
        public void UpdateData(byte TypeCall, int Sn)
        {

            ActiveProcedure = "SalesContractsUpdate";
            SetParam("@TypeCall", TypeCall);
            SetParam("@Sn", Sn);
            SetParam("@sNumber", mData.sNumber.ToString());
            SetParam("@sNumberInternal", mData.sNumberInternal.ToString());
			SetParam("@SnCustomer", mData.SnCustomer);
			SetParam("@Price", mData.Price);
			SetParam("@Prepaid", mData.Prepaid);
            SetParam("@sDescription", mData.sDescription.ToString());
			SetParam("@InActive", mData.InActive);
            CallStoreProcedure(null, false, true);
        }
    }
}
