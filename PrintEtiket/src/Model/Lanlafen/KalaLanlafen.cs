/*
 * Adds document, warehouse, order date and serial fields to the base row. StockName is read
 * through DecodeNumber and ReversWords when FromDb is set, but unlike Size it is not trimmed, so
 * it keeps a trailing space.
 */
using System.ComponentModel;

namespace PrintEtiket.Model.Lanlafen;

public class KalaLanlafen : KalaLanlafenExcel
{
    private string _stockName;
    [DisplayName("شماره")]
    public int SanadNo { get; set; }

    [DisplayName("شماره سند")]
    public string SanadNumber { get; set; }

    [DisplayName("نام انبار")]
    public string StockName
    {
        get => FromDb ? ReversWords(DecodeNumber(_stockName)) : _stockName;
        set => _stockName = value;
    }

    [DisplayName("تاریخ سفارش")]
    public string OrderDate { get; set; }

    [DisplayName("سریال")]
    public string Serial { get; set; }
}
