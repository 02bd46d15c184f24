using System.Data;

namespace alrato.DeskTop.eFactor;

public static class cVariable
{
  public static bool bForTaltevex=false;
  public static bool bEntityOtherTaxEnable=false;
  public static bool bEntityOtherLegalEnabled = false;
  
  /// <summary>
  /// Shared lookup cache read by cSetRef and by row formatting; reloading it changes names shown
  /// everywhere.
  /// </summary>
  public static dsBase dsBaseData = new dsBase();
  /// <summary>
  /// Stay null until assigned, so readers must not assume a list exists.
  /// </summary>
  public static List<byte> lPatternPayTypeEnable;
  public static List<byte> lPatternTypeEnable;

  public static DataTable dtAccessLevelUser = new DataTable();


  public static System.Text.StringBuilder ConnectionLocal = new System.Text.StringBuilder();


  /// <summary>
  /// Flags other screens read to know the customer or goods cache needs reloading.
  /// </summary>
  public static bool bReladCustomer = false;
  public static bool bReladGood = false;
}
