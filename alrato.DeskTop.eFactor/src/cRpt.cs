using System.Data;
using alrato.DeskTop.DataLayer;

namespace alrato.DeskTop.eFactor;

/// <summary>
/// Runs the report procedure the caller names through ActiveProcedure and SetParam.
/// </summary>
public class cRpt : clDataModule
{
  public void FillData(DataTable dt)
  {
    CallStoreProcedure(dt);
  }
}
