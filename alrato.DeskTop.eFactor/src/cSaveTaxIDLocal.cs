/*
 * Three separate procedure calls on one module: GetData fills dt for a date range,
 * GetGetLocalDBTable reads the stored LocalDBTable value, and SaveLocalDBTable writes it back
 * using @TypeCall 4.
 */
using alrato.DeskTop.DataLayer;
using alrato.Global;
using System.Data;

namespace alrato.DeskTop.eFactor;

public class cSaveTaxIDLocal : clDataModule
{
  public cSaveTaxIDLocal()
  {
  }

  public void GetData(DataTable dt, int iDateMin, int iDateMax)
  {
      ActiveProcedure = "FactorSaveInLocalSystemTbl";
      SetParam("@iDateMin", iDateMin);
      SetParam("@iDateMax", iDateMax);

      CallStoreProcedure(dt);
  }

  public string GetGetLocalDBTable()
  {
    ActiveProcedure = "CompanyGetLocalDBTable";

    CallStoreProcedure(null);

    // No table is passed here, so the value is read from the base class's dicCurrData after the
    // call and then trimmed.
    return dicCurrData["LocalDBTable"].ToString().Trim();
  }

  public void SaveLocalDBTable(string Tbl)
  {
    ActiveProcedure = "CompanyUpdate";

    SetParam("@TypeCall", (byte)4);
    SetParam("@LocalDBTable", Tbl);
    CallStoreProcedure(null);

  }
}
