/*
 * A flat copy of Kala's display fields in which the group and property names are plain settable
 * strings rather than values split from joined text. It carries no codes besides KCode, no receipt
 * values besides RHIDesc and no logic, so every value is exactly what was assigned.
 */
using System.ComponentModel;

namespace PrintEtiket.Model;

public class KalaView
{
    /// <summary>
    /// This is the only property here without a DisplayName, so a property descriptor shows its own
    /// name, KCode, as the caption.
    /// </summary>
    public string KCode { get; set; }
    [DisplayName("بارکد")]
    public string BVBarcode { get; set; }
    [DisplayName("بارکد ثابت")]
    public bool IsFixBarcode { get; set; }
    [DisplayName("عنوان لاتین")]
    public string KDescLatin { get; set; }
    [DisplayName("شرح فارسی بارکد")]
    public string KDescBarcode { get; set; }
    [DisplayName("عنوان کالا")]
    public string KDesc { get; set; }
    [DisplayName("عنوان دوم کالا")]
    public string KDesc2 { get; set; }
    /// <summary>
    /// Names here are stored, not derived, so an unset Prg stays null, whereas Kala reads a missing
    /// name as "".
    /// </summary>
    [DisplayName("گروه اصلی محصول")]
    public string Prg { get; set; }
    [DisplayName("ویژگی محصول")]
    public string Prop1 { get; set; }
    [DisplayName("ویژگی محصول 2")]
    public string Prop2 { get; set; }
    [DisplayName("ویژگی محصول 3")]
    public string Prop3 { get; set; }
    [DisplayName("ویژگی محصول 4")]
    public string Prop4 { get; set; }
    [DisplayName("ویژگی محصول 5")]
    public string Prop5 { get; set; }
    [DisplayName("ویژگی محصول 6")]
    public string Prop6 { get; set; }
    [DisplayName("ویژگی محصول 7")]
    public string Prop7 { get; set; }
    [DisplayName("ویژگی محصول 8")]
    public string Prop8 { get; set; }
    [DisplayName("ویژگی محصول 9")]
    public string Prop9 { get; set; }
    [DisplayName("ویژگی محصول 10")]
    public string Prop10 { get; set; }
    [DisplayName("ویژگی محصول 11")]
    public string Prop11 { get; set; }
    /// <summary>
    /// As in Kala, Latin names begin at 1, and there is no Latin counterpart of Prg.
    /// </summary>
    [DisplayName("ویژگی لاتین محصول")]
    public string PropEn1 { get; set; }
    [DisplayName("ویژگی لاتین محصول 2")]
    public string PropEn2 { get; set; }
    [DisplayName("ویژگی لاتین محصول 3")]
    public string PropEn3 { get; set; }
    [DisplayName("ویژگی لاتین محصول 4")]
    public string PropEn4 { get; set; }
    [DisplayName("ویژگی لاتین محصول 5")]
    public string PropEn5 { get; set; }
    [DisplayName("ویژگی لاتین محصول 6")]
    public string PropEn6 { get; set; }
    [DisplayName("ویژگی لاتین محصول 7")]
    public string PropEn7 { get; set; }
    [DisplayName("ویژگی لاتین محصول 8")]
    public string PropEn8 { get; set; }
    [DisplayName("ویژگی لاتین محصول 9")]
    public string PropEn9 { get; set; }
    [DisplayName("ویژگی لاتین محصول 10")]
    public string PropEn10 { get; set; }
    [DisplayName("ویژگی لاتین محصول 11")]
    public string PropEn11 { get; set; }
    [DisplayName("توضیحات اقلام رسید"), Description("توضیحات اقلام رسید")]
    public string RHIDesc { get; set; }
}
