/*
 * Ties the inherited data module to the Contradiction procedure, and FillData hands a table to
 * that call.
 */
using System.Data;
using alrato.DeskTop.DataLayer;

namespace alrato.DeskTop.eFactor;

public class cContradiction : clDataModule
{
  public cContradiction()
  {
    ActiveProcedure = "Contradiction";
  }

  public void FillData(DataTable dt)
  {
      CallStoreProcedure(dt);
  }
}
