/*
 * Barcode record: document id, barcode and serial, a string date beside a DateTime save time,
 * string codes for size, calite, colour and others, double dimensions, a byte state, print
 * tracking and names kept for display.
 */
using System;
using System.ComponentModel;

namespace PrintEtiket.Model.Garnobex
{
    public class FarshBarcode
    {
        [DisplayName("شناسه")]
        public int Fk_DocId { get; set; }

        [DisplayName("بارکد")]
        public string Fld_Barcode { get; set; }

        [DisplayName("سریال")]
        public int Fld_Serial { get; set; }

        /// <summary>
        /// Fld_Date is a string while Fld_SaveTime is a DateTime, so only the latter can be
        /// compared or used in date arithmetic without parsing.
        /// </summary>
        [DisplayName("تاریخ")]
        public string Fld_Date { get; set; }

        [DisplayName("زمان ذخیره")]
        public DateTime Fld_SaveTime { get; set; }

        [DisplayName("کد سایز")]
        public string Fk_SizeCode { get; set; }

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
        /// Fld_State is a byte, which limits the state to 0 through 255.
        /// </summary>
        [DisplayName("وضعیت")]
        public byte Fld_State { get; set; }

        [DisplayName("کد ایراد")]
        public string Fld_CodeIrad { get; set; }

        [DisplayName("لاتاری")]
        public string Fld_Lottory { get; set; }

        /// <summary>
        /// PrintCount and IsPrinted are separate values with no code here tying them, so updating
        /// one leaves the other unchanged.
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
        /// The image is referenced by a string here, whereas the Branelia and RalleZo models carry
        /// raw byte arrays.
        /// </summary>
        [DisplayName("عکس")]
        public string ImagePath { get; set; }
    }
}
