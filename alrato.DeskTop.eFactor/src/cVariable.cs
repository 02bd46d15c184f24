/*
 * Static state shared across the program: feature flags, the dsBaseData lookup dataset that
 * cSetRef and cGroupingOp read, the access-level table, a builder for the local connection string,
 * and reload flags.
 */
using System.Data;

namespace alrato.DeskTop.eFactor;

public static class cVariable
{
  public static bool bForTaltevex=false;
  public static bool bEntityOtherTaxEnable=false;
  public static bool bEntityOtherLegalEnabled = false;
  
  /// <summary>
  /// Created once when the type loads, so lookups see an empty dataset until it is filled.
  /// </summary>
  public static dsBase dsBaseData = new dsBase();
  /// <summary>
  /// Both lists stay null until something assigns them.
  /// </summary>
  public static List<byte> lPatternPayTypeEnable;
  public static List<byte> lPatternTypeEnable;

  public static DataTable dtAccessLevelUser = new DataTable();


  public static System.Text.StringBuilder ConnectionLocal = new System.Text.StringBuilder();


  public static bool bReladCustomer = false;
  public static bool bReladGood = false;

  // Session values kept in alrato.Global.cVariable, read by the forms through this class's name.
  public static byte iBitUser => alrato.Global.cVariable.iBitUser;
  public static byte iTypeNumbering => alrato.Global.cVariable.iTypeNumbering;
  public static byte iTypeDefaultRange => alrato.Global.cVariable.iTypeDefaultRange;
  public static byte iCurrSeason => alrato.Global.cVariable.iCurrSeason;
  public static byte iCurrMonth => alrato.Global.cVariable.iCurrMonth;
  public static System.Text.StringBuilder sDateNow => alrato.Global.cVariable.sDateNow;
  public static alrato.Global.dsGlobal dsGlobal => alrato.Global.cVariable.dsGlobal;
}
