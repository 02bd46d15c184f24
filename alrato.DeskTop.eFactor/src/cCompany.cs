/*
 * Wraps the stored procedures for the company record and its settings. Each method sets
 * ActiveProcedure, adds its parameters with SetParam and then calls CallStoreProcedure, so the
 * procedure name and parameters are set before every call. GetData and loadImage hand the caller's
 * table to the call, while UpdateData and SaveSetting pass null in place of a table.
 */
using alrato.DeskTop.DataLayer;
using System;
using System.Data;

namespace alrato.DeskTop.eFactor
{
    public class cCompany:clDataModule
    {   public cCompany()
        {  }
        public void GetData(DataTable Table,short _Sn)
        {
            ActiveProcedure = "CompanyTbl";
            SetParam("@Sn", _Sn);
            CallStoreProcedure(Table);
        }
        public void loadImage(DataTable Table)
        {
            ActiveProcedure = "CompanyGetImage";
            CallStoreProcedure(Table);
        }
        public void UpdateData(byte _TypeCall,string _NationalID,string _EconomicCode,string _RegistrationNumber,string _PostalCode,string _sAddress,
                               string _Tel,string _IDTax,string _PrivateKey,string _AddressServer, string _DataBaseName, string _UserName,
                               string _UserPassword,string _sNameSubSystem,string _sView,string _ProcedureName,byte[] _Logo,byte[] _CEOsSignature,byte[] _CompanySeal)
        {
            ActiveProcedure = "CompanyUpdate";
            SetParam("@TypeCall", _TypeCall);
            SetParam("@NationalID", _NationalID);
            SetParam("@EconomicCode", _EconomicCode);
            SetParam("@RegistrationNumber", _RegistrationNumber);
            SetParam("@PostalCode", _PostalCode);
            SetParam("@sAddress", _sAddress);
            SetParam("@sTel", _Tel);
            // From here on each string is trimmed before it is sent, so these arguments must not
            // be null or Trim throws. The six strings above go through as given, untrimmed.
            SetParam("@IDTax", _IDTax.ToString().Trim());
            SetParam("@PrivateKey", _PrivateKey.ToString().Trim());
            SetParam("@AddressServer", _AddressServer.ToString().Trim());
            SetParam("@DataBaseName", _DataBaseName.ToString().Trim());
            SetParam("@UserName", _UserName.ToString().Trim());
            SetParam("@UserPassword", _UserPassword.ToString().Trim());
            SetParam("@sNameSubSystem", _sNameSubSystem.ToString().Trim());
            SetParam("@sNameView", _sView.ToString().Trim());
            SetParam("@ProcedureName", _ProcedureName.ToString().Trim());
            // An empty image array is stored as database NULL rather than as zero bytes. A null
            // array throws here because Length is read first.
            SetParam("@Logo", _Logo.Length == 0 ? DBNull.Value : _Logo);
            SetParam("@CEOsSignature", _CEOsSignature.Length == 0 ? DBNull.Value : _CEOsSignature);
            SetParam("@CompanySeal", _CompanySeal.Length == 0 ? DBNull.Value : _CompanySeal);

            CallStoreProcedure(null);
            
        }
        /// <summary>
        /// All four typed values are sent on every call, whichever one the setting named sName
        /// actually uses.
        /// </summary>
        public void SaveSetting(byte _iBitType, byte _TypeCall, string sName, byte _Type_Boolean, int _Type_int, decimal _Type_Decimal, string _Type_String)
        {
            ActiveProcedure = "SettingsUpdate";
            SetParam("@iBitType",_iBitType);
            SetParam("@TypeCall", _TypeCall);
            SetParam("@sName", sName);
            SetParam("@Type_Boolean", _Type_Boolean);
            SetParam("@Type_Int", _Type_int);
            SetParam("@Type_Decimal", _Type_Decimal);
            SetParam("@Type_String", _Type_String);

            CallStoreProcedure(null);

        }


    }
}
