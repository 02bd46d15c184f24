/*
 * One displayable row per set: barcode, item texts, an int SetNo, a status held both as a short
 * code and as a description, two short quantities, an int date and an int department code.
 */
using System.ComponentModel;

namespace PrintEtiket.Model.Branelia
{
    public class InvSetList
    {
        [DisplayName("بارکد کالا")]
        public string BarCode { get; set; }

        [DisplayName("عنوان کالا")]
        public string ItemDesc { get; set; }

        /// <summary>
        /// شماره سند
        /// </summary>
        [DisplayName("سریال")]
        public int SetNo { get; set; }

        [DisplayName("وضعیت")]
        public string SetStatusDesc { get; set; }

        /// <summary>
        /// SetStatus and SetStatusDesc are independent properties, and nothing here keeps the code
        /// and its text in step.
        /// </summary>
        [DisplayName("کد وضعیت")]
        public short SetStatus { get; set; }

        /// <summary>
        /// Both quantities are short, so their values must fit between -32768 and 32767.
        /// </summary>
        [DisplayName("تعداد")]
        public short SetCurQty { get; set; }

        [DisplayName("مقدار")]
        public short SetScnQty { get; set; }

        [DisplayName("تاریخ")]
        public int SetDate { get; set; }

        [DisplayName("کد قسمت")]
        public int SetIssueDpt { get; set; }

        [DisplayName("کد کالا")]
        public string ItemCode { get; set; }

        [DisplayName("عنوان قارسی کالا")]
        public string FarsiDesc { get; set; }

        [DisplayName("عنوان لاتین کالا")]
        public string LatinDesc { get; set; }

    }
}
