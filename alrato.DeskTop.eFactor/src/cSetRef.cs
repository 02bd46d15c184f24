/*
 * Lookups into cVariable.dsBaseData that turn stored codes into display names; cGroupingOp uses
 * two of them for each row. Each lookup takes the first matching row.
 */
using alrato.Global;
using System.Linq;
using System.Data;

namespace alrato.DeskTop.eFactor;

public static class cSetRef
{
  public static string GetTitleValues(short iType, short iValue)
  {
    var result = cVariable.dsBaseData.dtTitleValues.FirstOrDefault(k => k.iType == iType && k.iValue == iValue);
    // When nothing matches, an empty string is returned, and the next two lookups behave the same
    // way.
    return result != null ? result.sTitle : string.Empty;
  }

  public static string GetPatternName(byte Sn)
  {
    var result = cVariable.dsBaseData.dtPatterns.FirstOrDefault(k => k.Sn == Sn);
    return result != null ? result.sName : string.Empty;
  }

  public static string GetEntityUnitName(short Sn)
  {
    var result = cVariable.dsBaseData.dtEntityUnits.FirstOrDefault(k => k.Sn == Sn);
    return result != null ? result.sName : string.Empty;
  }

  public static string GetCustomerTypeName(byte Sn)
  {
    var result = cVariable.dsBaseData.dtCustomerType.FirstOrDefault(k => k.Sn == Sn);
    // Unlike the lookups above, a miss shows the code instead: Sn 12 gives "Sn->12".
    return result != null ? result.sName : "Sn->" + Sn.ToString();
  }

  public static string GetCustomerName(int Sn)
  {
    var result = cVariable.dsBaseData.dtCustomer.FirstOrDefault(k => k.Sn == Sn);
    // Name and family are joined and trimmed, so an empty family leaves just the name.
    return result != null ? (result.sName + " " + result.sFamily).Trim() : "Sn->" + Sn.ToString();
  }

  public static string GetFactorType(byte _iTypeFactor)
  {
    // Returns null when no factor type matches.
    return cVariable.dsBaseData.dtTypeFactor.Where(sType => sType.iValue == _iTypeFactor)
                                            .Select(sType => sType.sName)
                                            .FirstOrDefault();
  }

  public static string GetiBitTaxSystemDescription(byte _iTypeFactor, byte _iValue)
  {
    // Joins the factor type name and a flag description with "/". Descriptions are matched bitwise
    // and the highest matching iValue wins: for _iValue 6 with entries 2 and 4, both match and 4's
    // text is used. A null part concatenates as empty, so a miss gives "name/" or "/".
    return cVariable.dsBaseData.dtTypeFactor.Where(sType => sType.iValue == _iTypeFactor)
                                            .Select(sType => sType.sName)
                                            .FirstOrDefault() + "/" +
           cVariable.dsBaseData.dtiBitTaxSystemDescription.Where(step => (step.iValue & _iValue) != 0)
                                                          .OrderByDescending(step => step.iValue)
                                                          .Select(step => step.sValue)
                                                          .FirstOrDefault();
  }
}
