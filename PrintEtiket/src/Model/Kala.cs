/*
 * Holds one product row as read from a table, plus group and property values derived from it for
 * display. Three joined strings feed the derived members: KCodeDelimiter is split on ';' into
 * codes, and KDescJoin and KDescEnJoin are split on '$' into names. Segment 0 gives the group
 * (PrgId, Prg) and segments 1 to 11 give the properties, so a segment's position, not its content,
 * decides which property it becomes. Nothing is cached: every derived getter splits its source
 * string again, so assigning a joined string changes all derived values at once. The derived ids
 * have the same names and types as KalaImage's key columns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;


namespace PrintEtiket.Model;

/// <summary>
/// Derived members have getters only, so a property descriptor reports them as read-only, while the
/// table fields above can be set.
/// </summary>
public class Kala
{
    #region خصوصیات موجودیت جدولی

    [Description("کد کالا"), DisplayName("کد کالا")]
    public string KCode { get; set; }

    /// <summary>
    /// Source of every id below: segments separated by ';', each a number or a number followed by
    /// '-' and further text (see PrgId).
    /// </summary>
    [Description("کد کالا دلیمیتر"), DisplayName("کد کالا دلیمیتر")]
    public string KCodeDelimiter { get; set; }

    [Description("بارکد"), DisplayName("بارکد")]
    public string BVBarcode { get; set; }

    [Description("عنوان لاتین"), DisplayName("عنوان لاتین")]
    public string KDescLatin { get; set; }

    [Description("شرح فارسی بارکد"), DisplayName("شرح فارسی بارکد")]
    public string KDescBarcode { get; set; }

    [Description("عنوان کالا"), DisplayName("عنوان کالا")]
    public string KDesc { get; set; }

    [DisplayName("عنوان دوم کالا")]
    public string KDesc2 { get; set; }

    /// <summary>
    /// Persian names joined with '$', read by the same positions as the codes: segment 0 is the
    /// group and segment n is property n.
    /// </summary>
    [DisplayName("عنوان کالا 2"), Description("عنوان کالا 2")]
    public string KDescJoin { get; set; }

    /// <summary>
    /// Latin names joined with '$'. Segment 0 is read by no member here, because PropEn1 starts at
    /// segment 1.
    /// </summary>
    [DisplayName("عنوان لاتین کالا 2"), Description("عنوان لاتین کالا 2")]
    public string KDescEnJoin { get; set; }

    /// <summary>
    /// Empty or whitespace-only text gives an empty list, so the name getters fall back to "".
    /// Split keeps empty entries: "A$$C" gives ["A", "", "C"], so Prop1 is "" and Prop2 is "C".
    /// </summary>
    public List<string> KDescSplit => string.IsNullOrWhiteSpace(KDescJoin) ? new List<string>() : KDescJoin.Split('$').ToList();
    public List<string> KDescEnSplit => string.IsNullOrWhiteSpace(KDescEnJoin) ? new List<string>() : KDescEnJoin.Split('$').ToList();
    /// <summary>
    /// Follows the same rule with ';' as the separator. A new list is built on each call, and each
    /// id getter below calls it several times per read.
    /// </summary>
    public List<string> KCodeSplit => string.IsNullOrWhiteSpace(KCodeDelimiter) ? new List<string>() : KCodeDelimiter.Split(';').ToList();

    [Description("تاریخ"), DisplayName("تاریخ")]
    public string RHSanadDate { get; set; }

    [DisplayName("توضیحات اقلام رسید"), Description("توضیحات اقلام رسید")]
    public string RHIDesc { get; set; }

    [Description("توضیحات 2"), DisplayName("توضیحات 2")]
    public string RHIDescTM { get; set; }

    [Description("شناسه رول"), DisplayName("شناسه رول")]
    public string RTDesc { get; set; }

    [Description("کد رول"), DisplayName("کد رول")]
    public int? RTCode { get; set; }

    [Description("توضیحات رسید"), DisplayName("توضیحات رسید")]
    public string RHDesc { get; set; }

    [Description("مقدار"), DisplayName("مقدار")]
    public decimal RHIUValue1 { get; set; }

    [Description("بارکد ثابت"), DisplayName("بارکد ثابت")]
    public bool IsFixBarcode { get; set; }

    #endregion خصوصیات موجودیت جدولی

    #region فیلدهای محاسباتی

    /// <summary>
    /// Parses segment 0 of the code list as a short, or gives null when there is no segment. A '-'
    /// cuts the segment to the text before its first '-', so "12-3;45" gives 12. Without a '-',
    /// PadLeft(1, '0') changes only an empty segment, turning it into "0", so ";45" gives 0. Text
    /// that is not a whole number throws FormatException and values beyond the short range throw
    /// OverflowException, so reading the property fails.
    /// </summary>
    [Description("کد گروه اصلی"), DisplayName("کد گروه اصلی")]
    public short? PrgId => KCodeSplit?.Count > 0 ? KCodeSplit[0].Contains("-") ? Convert.ToInt16(KCodeSplit[0].Split('-')[0]) : Convert.ToInt16(KCodeSplit[0].PadLeft(1, '0')) : null;

    /// <summary>
    /// Parses segment 1 the same way as PrgId, but as a long: "12-3;45" gives 45, and a code string
    /// with one segment gives null.
    /// </summary>
    [Description("کد ویژگی محصول"), DisplayName("کد ویژگی محصول")]
    public long? Prop1Id => KCodeSplit?.Count > 1 ? KCodeSplit[1].Contains("-") ? Convert.ToInt64(KCodeSplit[1].Split('-')[0]) : Convert.ToInt64(KCodeSplit[1].PadLeft(1, '0')) : null;

    [Description("کد ویژگی محصول 2"), DisplayName("کد ویژگی محصول 2")]
    public long? Prop2Id => KCodeSplit?.Count > 2 ? KCodeSplit[2].Contains("-") ? Convert.ToInt64(KCodeSplit[2].Split('-')[0]) : Convert.ToInt64(KCodeSplit[2].PadLeft(1, '0')) : null;

    [Description("کد ویژگی محصول 3"), DisplayName("کد ویژگی محصول 3")]
    public long? Prop3Id => KCodeSplit?.Count > 3 ? KCodeSplit[3].Contains("-") ? Convert.ToInt64(KCodeSplit[3].Split('-')[0]) : Convert.ToInt64(KCodeSplit[3].PadLeft(1, '0')) : null;

    [Description("کد ویژگی محصول 4"), DisplayName("کد ویژگی محصول 4")]
    public long? Prop4Id => KCodeSplit?.Count > 4 ? KCodeSplit[4].Contains("-") ? Convert.ToInt64(KCodeSplit[4].Split('-')[0]) : Convert.ToInt64(KCodeSplit[4].PadLeft(1, '0')) : null;

    [Description("کد ویژگی محصول 5"), DisplayName("کد ویژگی محصول 5")]
    public long? Prop5Id => KCodeSplit?.Count > 5 ? KCodeSplit[5].Contains("-") ? Convert.ToInt64(KCodeSplit[5].Split('-')[0]) : Convert.ToInt64(KCodeSplit[5].PadLeft(1, '0')) : null;

    [Description("کد ویژگی محصول 6"), DisplayName("کد ویژگی محصول 6")]
    public long? Prop6Id => KCodeSplit?.Count > 6 ? KCodeSplit[6].Contains("-") ? Convert.ToInt64(KCodeSplit[6].Split('-')[0]) : Convert.ToInt64(KCodeSplit[6].PadLeft(1, '0')) : null;

    [Description("کد ویژگی محصول 7"), DisplayName("کد ویژگی محصول 7")]
    public long? Prop7Id => KCodeSplit?.Count > 7 ? KCodeSplit[7].Contains("-") ? Convert.ToInt64(KCodeSplit[7].Split('-')[0]) : Convert.ToInt64(KCodeSplit[7].PadLeft(1, '0')) : null;

    [Description("کد ویژگی محصول 8"), DisplayName("کد ویژگی محصول 8")]
    public long? Prop8Id => KCodeSplit?.Count > 8 ? KCodeSplit[8].Contains("-") ? Convert.ToInt64(KCodeSplit[8].Split('-')[0]) : Convert.ToInt64(KCodeSplit[8].PadLeft(1, '0')) : null;

    [Description("کد ویژگی محصول 9"), DisplayName("کد ویژگی محصول 9")]
    public long? Prop9Id => KCodeSplit?.Count > 9 ? KCodeSplit[9].Contains("-") ? Convert.ToInt64(KCodeSplit[9].Split('-')[0]) : Convert.ToInt64(KCodeSplit[9].PadLeft(1, '0')) : null;

    [Description("کد ویژگی محصول 10"), DisplayName("کد ویژگی محصول 10")]
    public long? Prop10Id => KCodeSplit?.Count > 10 ? KCodeSplit[10].Contains("-") ? Convert.ToInt64(KCodeSplit[10].Split('-')[0]) : Convert.ToInt64(KCodeSplit[10].PadLeft(1, '0')) : null;

    /// <summary>
    /// Segment 11 is the last one read; any further segments in KCodeDelimiter are never used.
    /// </summary>
    [Description("کد ویژگی محصول 11"), DisplayName("کد ویژگی محصول 11")]
    public long? Prop11Id => KCodeSplit?.Count > 11 ? KCodeSplit[11].Contains("-") ? Convert.ToInt64(KCodeSplit[11].Split('-')[0]) : Convert.ToInt64(KCodeSplit[11].PadLeft(1, '0')) : null;



    /// <summary>
    /// Gives segment 0 of the Persian names, or "" when there is none. A missing name therefore
    /// reads as "", while a missing code reads as null.
    /// </summary>
    [Description("گروه اصلی محصول"), DisplayName("گروه اصلی محصول")]
    public string Prg => KDescSplit.Count > 0 ? KDescSplit[0] : "";

    [Description("ویژگی محصول"), DisplayName("ویژگی محصول")]
    public string Prop1 => KDescSplit.Count > 1 ? KDescSplit[1] : "";

    [Description("ویژگی محصول 2"), DisplayName("ویژگی محصول 2")]
    public string Prop2 => KDescSplit.Count > 2 ? KDescSplit[2] : "";

    [Description("ویژگی محصول 3"), DisplayName("ویژگی محصول 3")]
    public string Prop3 => KDescSplit.Count > 3 ? KDescSplit[3] : "";

    [Description("ویژگی محصول 4"), DisplayName("ویژگی محصول 4")]
    public string Prop4 => KDescSplit.Count > 4 ? KDescSplit[4] : "";

    [Description("ویژگی محصول 5"), DisplayName("ویژگی محصول 5")]
    public string Prop5 => KDescSplit.Count > 5 ? KDescSplit[5] : "";

    [Description("ویژگی محصول 6"), DisplayName("ویژگی محصول 6")]
    public string Prop6 => KDescSplit.Count > 6 ? KDescSplit[6] : "";

    [Description("ویژگی محصول 7"), DisplayName("ویژگی محصول 7")]
    public string Prop7 => KDescSplit.Count > 7 ? KDescSplit[7] : "";

    [Description("ویژگی محصول 8"), DisplayName("ویژگی محصول 8")]
    public string Prop8 => KDescSplit.Count > 8 ? KDescSplit[8] : "";

    [Description("ویژگی محصول 9"), DisplayName("ویژگی محصول 9")]
    public string Prop9 => KDescSplit.Count > 9 ? KDescSplit[9] : "";

    [Description("ویژگی محصول 10"), DisplayName("ویژگی محصول 10")]
    public string Prop10 => KDescSplit.Count > 10 ? KDescSplit[10] : "";

    [Description("ویژگی محصول 11"), DisplayName("ویژگی محصول 11")]
    public string Prop11 => KDescSplit.Count > 11 ? KDescSplit[11] : "";



    /// <summary>
    /// Latin names are taken from segment 1 on, so PropEnN and PropN use the same index:
    /// KDescEnJoin "X$Red" gives PropEn1 "Red".
    /// </summary>
    [Description("ویژگی لاتین محصول"), DisplayName("ویژگی لاتین محصول")]
    public string PropEn1 => KDescEnSplit.Count > 1 ? KDescEnSplit[1] : "";

    [Description("ویژگی لاتین محصول 2"), DisplayName("ویژگی لاتین محصول 2")]
    public string PropEn2 => KDescEnSplit.Count > 2 ? KDescEnSplit[2] : "";

    [Description("ویژگی لاتین محصول 3"), DisplayName("ویژگی لاتین محصول 3")]
    public string PropEn3 => KDescEnSplit.Count > 3 ? KDescEnSplit[3] : "";

    [Description("ویژگی لاتین محصول 4"), DisplayName("ویژگی لاتین محصول 4")]
    public string PropEn4 => KDescEnSplit.Count > 4 ? KDescEnSplit[4] : "";

    [Description("ویژگی لاتین محصول 5"), DisplayName("ویژگی لاتین محصول 5")]
    public string PropEn5 => KDescEnSplit.Count > 5 ? KDescEnSplit[5] : "";

    [Description("ویژگی لاتین محصول 6"), DisplayName("ویژگی لاتین محصول 6")]
    public string PropEn6 => KDescEnSplit.Count > 6 ? KDescEnSplit[6] : "";

    [Description("ویژگی لاتین محصول 7"), DisplayName("ویژگی لاتین محصول 7")]
    public string PropEn7 => KDescEnSplit.Count > 7 ? KDescEnSplit[7] : "";

    [Description("ویژگی لاتین محصول 8"), DisplayName("ویژگی لاتین محصول 8")]
    public string PropEn8 => KDescEnSplit.Count > 8 ? KDescEnSplit[8] : "";

    [Description("ویژگی لاتین محصول 9"), DisplayName("ویژگی لاتین محصول 9")]
    public string PropEn9 => KDescEnSplit.Count > 9 ? KDescEnSplit[9] : "";

    [Description("ویژگی لاتین محصول 10"), DisplayName("ویژگی لاتین محصول 10")]
    public string PropEn10 => KDescEnSplit.Count > 10 ? KDescEnSplit[10] : "";

    [Description("ویژگی لاتین محصول 11"), DisplayName("ویژگی لاتین محصول 11")]
    public string PropEn11 => KDescEnSplit.Count > 11 ? KDescEnSplit[11] : "";

    #endregion فیلدهای محاسباتی
}
