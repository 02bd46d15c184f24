/*
 * Describes one serial-number line of a document, with product descriptions, a date string,
 * document number, operation code, row, product code, fiscal period and warehouse. It also decodes
 * the comma-separated KalaGroup string into numeric codes. Each computed code property reads
 * KCodeSplit, which splits KalaGroup again on every access. The main group comes from index 0 and
 * eleven attribute codes from even indexes 2 through 22, and the odd positions are never read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace PrintEtiket.Model.Pelnetix
{
    public class SanadSerial
    {
        [DisplayName("شناسه")]
        public long ID { get; set; }
        [DisplayName("سریال")]
        public string Serial { get; set; }
        [DisplayName("شرح کالا")]
        public string Sharh { get; set; }
        [DisplayName("شرح لاتین کالا")]
        public string SharhLatin { get; set; }
        [DisplayName("تاریخ")]
        public string Tarikh { get; set; }
        [DisplayName("شماره رسید")]
        public long SanadCodeR { get; set; }
        [DisplayName("کد عملیات")]
        public short SanadNoeR { get; set; }
        [DisplayName("ردیف رسید")]
        public int SanadRadifR { get; set; }
        [DisplayName("کد کالا")]
        public string KalaCodeR { get; set; }
        [DisplayName("دوره مالی")]
        public int SalMaliR { get; set; }
        [DisplayName("نوع انبار")]
        public int AnbarNoe { get; set; }
        [DisplayName("کد انبار")]
        public long AnbarCode { get; set; }
        [DisplayName("گروه کالا")]
        public string KalaGroup { get; set; }
        /// <summary>
        /// A null, empty or whitespace-only KalaGroup yields an empty list, so every derived code
        /// below reports 0. Split keeps empty entries, so "5,,7" gives three items.
        /// </summary>
        public List<string> KCodeSplit => string.IsNullOrWhiteSpace(KalaGroup)
            ? new List<string>()
            : KalaGroup.Split(',').ToList();
        [Description("کد گروه اصلی")]
        [DisplayName("کد گروه اصلی")]
        public long CodeKolId => KCodeSplit.Count > 0 ? Convert.ToInt64(KCodeSplit[0]) : 0;
        [Description("کد ویژگی محصول")]
        [DisplayName("کد ویژگی محصول")]
        public long? Prop1Id => KCodeSplit.Count > 2 ? Convert.ToInt64(KCodeSplit[2]) : 0;
        [Description("کد ویژگی محصول 2")]
        [DisplayName("کد ویژگی محصول 2")]
        public long? Prop2Id => KCodeSplit.Count > 4 ? Convert.ToInt64(KCodeSplit[4]) : 0;
        [Description("کد ویژگی محصول 3")]
        [DisplayName("کد ویژگی محصول 3")]
        public long? Prop3Id => KCodeSplit.Count > 6 ? Convert.ToInt64(KCodeSplit[6]) : 0;
        [Description("کد ویژگی محصول 4")]
        [DisplayName("کد ویژگی محصول 4")]
        public long? Prop4Id => KCodeSplit.Count > 8 ? Convert.ToInt64(KCodeSplit[8]) : 0;
        [Description("کد ویژگی محصول 5")]
        [DisplayName("کد ویژگی محصول 5")]
        public long? Prop5Id => KCodeSplit.Count > 10 ? Convert.ToInt64(KCodeSplit[10]) : 0;
        [Description("کد ویژگی محصول 6")]
        [DisplayName("کد ویژگی محصول 6")]
        public long? Prop6Id => KCodeSplit.Count > 12 ? Convert.ToInt64(KCodeSplit[12]) : 0;
        [Description("کد ویژگی محصول 7")]
        [DisplayName("کد ویژگی محصول 7")]
        public long? Prop7Id => KCodeSplit.Count > 14 ? Convert.ToInt64(KCodeSplit[14]) : 0;
        [Description("کد ویژگی محصول 8")]
        [DisplayName("کد ویژگی محصول 8")]
        public long? Prop8Id => KCodeSplit.Count > 16 ? Convert.ToInt64(KCodeSplit[16]) : 0;
        [Description("کد ویژگی محصول 9")]
        [DisplayName("کد ویژگی محصول 9")]
        public long? Prop9Id => KCodeSplit.Count > 18 ? Convert.ToInt64(KCodeSplit[18]) : 0;
        [Description("کد ویژگی محصول 10")]
        [DisplayName("کد ویژگی محصول 10")]
        public long? Prop10Id => KCodeSplit.Count > 20 ? Convert.ToInt64(KCodeSplit[20]) : 0;
        [Description("کد ویژگی محصول 11")]
        [DisplayName("کد ویژگی محصول 11")]
        public long? Prop11Id => KCodeSplit.Count > 22 ? Convert.ToInt64(KCodeSplit[22]) : 0;
    }
}
