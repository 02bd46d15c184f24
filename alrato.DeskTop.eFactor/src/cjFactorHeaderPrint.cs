/*
 * Property bag for one factor header and its customer fields; the value members are nullable, so
 * missing data stays null instead of becoming zero.
 */
namespace alrato.DeskTop.eFactor;

public class cjFactorHeaderPrint
{
  public byte? iStatus { get; set; }
  public byte? iTypeFactor { get; set; }
  public string setm { get; set; }
  public byte? iPattern { get; set; }
  public string sNumber { get; set; }
  public int? iDate { get; set; }
  /// <summary>
  /// Being nullable, this keeps a missing cash payment apart from a zero one.
  /// </summary>
  public decimal? CashPayment { get; set; }
  public string TaxID { get; set; }
  public string Irtaxid { get; set; }
  public int? iNumber { get; set; }
  public byte? iBitTaxSystem { get; set; }
  public string NameCustomer { get; set; }
  public string NationalCode { get; set; }
  public string EconomicCode { get; set; }
  public string Tel { get; set; }
  public string sAddress { get; set; }
  public string PostalCode { get; set; }
  public string sDescription { get; set; }
}
