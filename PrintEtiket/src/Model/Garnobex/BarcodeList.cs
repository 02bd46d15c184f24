/*
 * Gives the row shape for one barcode record with its size, colour, quality and yarn attributes
 * plus print bookkeeping, bound to grids through Persian DisplayName headers. Most attributes are
 * strings even where they look numeric, so sorting them compares text: "10" sorts before "9". Only
 * Fk_DocId, Fld_Serial, Fld_Tool, Fld_Arz, Fld_State, PrintCount and Fld_Id are numeric types.
 */
using System;
using System.ComponentModel;

namespace PrintEtiket.Model.Garnobex
{
    public class BarcodeList
    {
        /// <summary>
        /// Fk_DocId and Fld_Id carry the same display label. A grid that shows both will have two
        /// columns with identical headers.
        /// </summary>
        [DisplayName("شناسه")]
        public int Fk_DocId { get; set; }
        [DisplayName("بارکد")]
        public string Fld_Barcode { get; set; }
        [DisplayName("سریال")]
        public int Fld_Serial { get; set; }
        [DisplayName("تاریخ")]
        public string Fld_Date { get; set; }
        /// <summary>
        /// Fld_Date is a string while Fld_SaveTime is a DateTime, so only Fld_SaveTime can be
        /// compared as a point in time.
        /// </summary>
        [DisplayName("زمان ذخیره")]
        public DateTime Fld_SaveTime { get; set; }
        [DisplayName("کد سایز")]
        public string Fk_SizeCode { get; set; }
        /// <summary>
        /// Fk_CaliteCode and Fld_CaliteCode also share one display label, so the headers alone
        /// cannot tell them apart.
        /// </summary>
        [DisplayName("کد کالیته")]
        public string Fk_CaliteCode { get; set; }
        [DisplayName("کد رنگ")]
        public string Fk_ColorCode { get; set; }
        [DisplayName("کد کریل")]
        public string Fk_CrilCode { get; set; }
        [DisplayName("طرح")]
        public string Fk_Design { get; set; }
        [DisplayName("سال")]
        public string Fk_Sal { get; set; }
        [DisplayName("درجه")]
        public string Fk_Degree { get; set; }
        [DisplayName("شماره سفارش")]
        public string Fk_OrderNo { get; set; }
        [DisplayName("کنترلر")]
        public string Fld_Controller { get; set; }
        [DisplayName("طول")]
        public double Fld_Tool { get; set; }
        [DisplayName("عرض")]
        public double Fld_Arz { get; set; }
        /// <summary>
        /// State is a byte, limited to 0 to 255.
        /// </summary>
        [DisplayName("وضعیت")]
        public byte Fld_State { get; set; }
        [DisplayName("کد ایراد")]
        public string Fld_CodeIrad { get; set; }
        [DisplayName("لاتاری")]
        public string Fld_Lottory { get; set; }
        /// <summary>
        /// PrintCount and IsPrinted are separate fields. Nothing in this class derives one from the
        /// other, so changing one leaves the other as it was.
        /// </summary>
        [DisplayName("تعداد چاپ")]
        public int PrintCount { get; set; }
        [DisplayName("کالیته")]
        public string Fld_CaliteName { get; set; }
        [DisplayName("رنگ")]
        public string Fld_ColorName { get; set; }

        [DisplayName("چاپ شده")]
        public bool IsPrinted { get; set; }
        /// <summary>
        /// ImagePath holds a path as text, not image bytes as the KalaImage classes do.
        /// </summary>
        [DisplayName("عکس")]
        public string ImagePath { get; set; }
        [DisplayName("شناسه")]
        public int Fld_Id { get; set; }

        [DisplayName("کد SKU")]
        public string Fld_SKUCode { get; set; }

        [DisplayName("کد کالیته")]
        public string Fld_CaliteCode { get; set; }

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
        /// <summary>
        /// Yarn materials come in local and Latin forms, each kept as a separate string.
        /// </summary>
        [DisplayName("جنس نخ پود")]
        public string Fld_JensNakhPood { get; set; }
        [DisplayName("جنس نخ خاب")]
        public string Fld_JensNakhKhab { get; set; }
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
        [DisplayName("تاریخ گواهی")]
        public string Fld_TarikhGovahi { get; set; }
    }
}
