/*
 * Data module tied to the AccessLevelUserTbl procedure; FillDate passes a table to the inherited
 * call, and SaveData passes none.
 */
using System.Data;
using alrato.DeskTop.DataLayer;

namespace alrato.DeskTop.eFactor;

public class cAccessLevel : clDataModule
{
  public cAccessLevel()
  {
    ActiveProcedure = "AccessLevelUserTbl";
  }

  public void FillDate(DataTable dt)
  { 
    CallStoreProcedure(dt);
  }

  public void SaveData()
  {
    CallStoreProcedure(null);
  }
}
