/*
 * Reads and updates grouping operations through two stored procedures on one data module. Each
 * method sets ActiveProcedure and its own parameters before making the inherited call, so one
 * instance can serve both procedures. After filling rows, GetData adds display text to them from
 * the shared lookup data in cVariable.dsBaseData and from the cSetRef helpers.
 */
using System.Data;
using alrato.DeskTop.DataLayer;
using alrato.Global;

namespace alrato.DeskTop.eFactor;

public class cGroupingOp : clDataModule
{
  private int _iDate = 0;
  public int iDate
  {
    set { _iDate = value; }
  }
  public cGroupingOp() { }

  public void UpdatData(byte _iTypeCall, byte _iTypeOp, int _Sn, long _iDateLastOp)
  {
    ActiveProcedure = "FactorOpGroupingUpdate";
    SetParam("@TypeCall", _iTypeCall);
    SetParam("@Sn", _Sn);
    SetParam("@iDateLastOp", _iDateLastOp);
    SetParam("@iTypeNumbering", alrato.Global.cVariable.iTypeNumbering);
    SetParam("@iTypeOp", _iTypeOp);
    SetParam("@iDate", _iDate);

    CallStoreProcedure(null, false, true);
  }


  public void GetData(DataTable Table, string _sNumberMin, string _sNumberMax, int _iDateMin, int _iDateMax, byte _iStatus, byte _iStatusInSystem)
  {
    ActiveProcedure = "FactorOpGroupingTbl";

    SetParam("@iStatus", _iStatus);
    SetParam("@iStatusInSystem", _iStatusInSystem);

    // Trim is called on both number bounds, so a null bound throws NullReferenceException before
    // any parameter reaches the procedure.
    SetParam("@sNumberMin", _sNumberMin.Trim());
    SetParam("@sNumberMax", _sNumberMax.Trim());
    SetParam("@iDateMin", _iDateMin);
    SetParam("@iDateMax", _iDateMax);

    CallStoreProcedure(Table);

    // Each row's display columns are rewritten, and the byte casts need those columns to hold
    // bytes. iStatus 5 and 1 each get their own label, and any other value gets the third one.
    // inty works the same way for 1 and 2.
    foreach (DataRow dr in Table.Rows)
    {
      dr["sStatus"] = (byte)dr["iStatus"] == 5 ? "ثبت اولیه" : (byte)dr["iStatus"] == 1 ? "تایید شده" : "ابطالی";
      dr["sType"] = cSetRef.GetiBitTaxSystemDescription((byte)dr["iTypeFactor"], (byte)dr["iBitTaxSystem"]);
      dr["sNameinty"] = (byte)dr["inty"] == 1 ? "اول" : (byte)dr["inty"] == 2 ? "دوم" : "سوم";
      dr["sNamePattern"] = cSetRef.GetTitleValues(1, (byte)dr["iPattern"]);

      // Customer columns are filled only when SnCustomer matches a loaded customer; otherwise they
      // keep what the procedure returned.
      var customer = System.Linq.Enumerable.FirstOrDefault(cVariable.dsBaseData.dtCustomer, k => k.Sn == (int)dr["SnCustomer"]);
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
}
