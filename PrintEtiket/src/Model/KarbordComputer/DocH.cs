/*
 * Printable document row mixing four groups: header fields (serial, number, string dates, barcode,
 * print count), the item's code, name and second barcode, eleven generic feature strings, and the
 * related receipt and warehouse. The dates are strings, so ordering or comparing them depends on
 * their text format.
 */
using System.ComponentModel;
using System.Data.SqlClient;
using Dapper;

namespace PrintEtiket.Model.KarbordComputer
{
    public class DocH
    {
        [DisplayName("شماره مبنا")]
        public int SerialNumber { get; set; }
        [DisplayName("سری ساخت")]
        public int DocNo { get; set; }
        [DisplayName("تاریخ تولید")]
        public string DocDate { get; set; }
        [DisplayName("بارکد")]
        public string Barcode { get; set; }
        [DisplayName("تعداد چاپ")]
        public int PrintCount { get; set; }
        [DisplayName("تاریخ چاپ")]
        public string PrintDate { get; set; }



        /// <summary>
        /// KalaExf4 carries the caption of a second barcode, alongside Barcode above.
        /// </summary>
        [DisplayName("بارکد2")]
        public string KalaExf4 { get; set; }
        [DisplayName("کد کالا")]
        public string KalaCode { get; set; }
        [DisplayName("نام کالا")]
        public string KalaName { get; set; }



        /// <summary>
        /// F01 to F11 are positional slots whose captions number them 1 to 11; their meaning comes
        /// from whatever fills them.
        /// </summary>
        [DisplayName("ویژگی کالا 1")]
        public string F01 { get; set; }
        [DisplayName("ویژگی کالا 2")]
        public string F02 { get; set; }
        [DisplayName("ویژگی کالا 3")]
        public string F03 { get; set; }
        [DisplayName("ویژگی کالا 4")]
        public string F04 { get; set; }
        [DisplayName("ویژگی کالا 5")]
        public string F05 { get; set; }
        [DisplayName("ویژگی کالا 6")]
        public string F06 { get; set; }
        [DisplayName("ویژگی کالا 7")]
        public string F07 { get; set; }
        [DisplayName("ویژگی کالا 8")]
        public string F08 { get; set; }
        [DisplayName("ویژگی کالا 9")]
        public string F09 { get; set; }
        [DisplayName("ویژگی کالا 10")]
        public string F10 { get; set; }
        [DisplayName("ویژگی کالا 11")]
        public string F11 { get; set; }


        /// <summary>
        /// InvSerialNumber and InvDocNo are ints, while InvCode is a string like Inv.Code.
        /// </summary>
        [DisplayName("مبنا رسید")]
        public int InvSerialNumber { get; set; }
        [DisplayName("شماره رسید")]
        public int InvDocNo { get; set; }
        [DisplayName("کد انبار")]
        public string InvCode { get; set; }
        [DisplayName("نام انبار")]
        public string InvName { get; set; }
    }
}
