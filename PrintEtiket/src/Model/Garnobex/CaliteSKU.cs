/*
 * SKU record with an int Fld_Id and string-valued attributes: codes, three density values, two
 * lengths, yarn materials in Persian and Latin pairs, and a certificate number and date.
 */
using System.ComponentModel;

namespace PrintEtiket.Model.Garnobex
{
    public class CaliteSKU
    {
        [DisplayName("شناسه")]
        public int Fld_Id { get; set; }

        [DisplayName("کد SKU")]
        public string Fld_SKUCode { get; set; }

        [DisplayName("کد کالیته")]
        public string Fld_CaliteCode { get; set; }

        /// <summary>
        /// The density and length fields are strings, so any arithmetic on them needs parsing first
        /// and may meet non-numeric text.
        /// </summary>
        [DisplayName("تراکم شانه")]
        public string Fld_TarakomShaneh { get; set; }

        [DisplayName("تراکم پود")]
        public string Fld_TarakomPood { get; set; }

        [DisplayName("تراکم گره")]
        public string Fld_TarakomGereh { get; set; }

        [DisplayName("طول پرز1")]
        public string Fld_ToolPorz1 { get; set; }

        [DisplayName("طول پرز2")]
        public string Fld_ToolPorz2 { get; set; }

        [DisplayName("جنس نخ پود")]
        public string Fld_JensNakhPood { get; set; }

        [DisplayName("جنس نخ خاب")]
        public string Fld_JensNakhKhab { get; set; }

        /// <summary>
        /// Each Latin field mirrors a Persian one (Pood, Khab, Tar), but nothing links a pair, so
        /// both must be set separately.
        /// </summary>
        [DisplayName("جنس نخ پود لاتین")]
        public string Fld_JensNakhPoodEnglish { get; set; }

        [DisplayName("جنس نخ خاب لاتین")]
        public string Fld_JensNakhKhabEnglish { get; set; }

        [DisplayName("جنس نخ تار")]
        public string Fld_JensNakhTar { get; set; }

        [DisplayName("جنس نخ تار لاتین")]
        public string Fld_JensNakhTarEnglish { get; set; }

        [DisplayName("شماره گواهی")]
        public string Fld_ShomareGovahi { get; set; }

        /// <summary>
        /// The certificate date is a string rather than a DateTime, so its format is whatever the
        /// source supplies.
        /// </summary>
        [DisplayName("تاریخ گواهی")]
        public string Fld_TarikhGovahi { get; set; }
    }
}
