/*
 * Ties the inherited data module to RptDashboard, and GetData passes a whole DataSet to the call.
 */
using System.Data;
using alrato.DeskTop.DataLayer;

namespace alrato.DeskTop.eFactor;

public class cDashboard : clDataModule
{
  public cDashboard()
  {
    ActiveProcedure = "RptDashboard";
  }

  public void GetData(DataSet dt)
  {
    CallStoreProcedure(dt);
  }
}
