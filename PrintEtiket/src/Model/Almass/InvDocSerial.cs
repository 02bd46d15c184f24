/*
 * Describes one serial-numbered item line of an inventory document: product code, Persian and
 * Gregorian document dates, series, warehouse, operation, group and product titles, quantity,
 * serial, ten numbered label/value attribute pairs, and a barcode built from code and serial. The
 * Persian DisplayName attributes give captions to components that read System.ComponentModel
 * metadata, such as grids bound through property descriptors. The SQLite Ignore attribute keeps
 * the computed barcode out of the table mapping, so only the stored properties become columns.
 */
using System;
using System.ComponentModel;
using SQLite;

namespace PrintEtiket.Model.Almass
{
    public class InvDocSerial
    {
        [DisplayName("کد کالا")]
        public string PrdCode { get; set; }
        [DisplayName("تاریخ فارسی سند")]
        public string FDocDate { get; set; }
        [DisplayName("سری")]
        public long Ser { get; set; }
        [DisplayName("عنوان انبار")]
        public string InvDefFName { get; set; }
        [DisplayName("عنوان عملیات")]
        public string InvDocTypeFName { get; set; }
        [DisplayName("عنوان گروه")]
        public string InvGrpFName { get; set; }
        [DisplayName("شرح کالا")]
        public string InvPrdDefFName { get; set; }
        [DisplayName("تاریخ سند")]
        public DateTime DocDate { get; set; }
        [DisplayName("مقدار")]
        public double Rate { get; set; }
        [DisplayName("سریال")]
        public string PrdSerial { get; set; }
        /// <summary>
        /// Barcode is computed on every read by trimming both parts and joining them with no
        /// separator; for example, PrdCode " A1 " and PrdSerial "007 " give "A1007". Both parts
        /// must be non-null, or the Trim call throws.
        /// </summary>
        [Ignore]
        [DisplayName("بارکد")]
        public string Barcode => PrdCode.Trim() + PrdSerial.Trim();
        /// <summary>
        /// Label1 to Label10 pair by number with Val1 to Val10, so LabelN is the caption for ValN.
        /// </summary>
        [DisplayName("عنوان ویژگی 1")]
        public string Label1 { get; set; }
        [DisplayName("عنوان ویژگی 2")]
        public string Label2 { get; set; }
        [DisplayName("عنوان ویژگی 3")]
        public string Label3 { get; set; }
        [DisplayName("عنوان ویژگی 4")]
        public string Label4 { get; set; }
        [DisplayName("عنوان ویژگی 5")]
        public string Label5 { get; set; }
        [DisplayName("عنوان ویژگی 6")]
        public string Label6 { get; set; }
        [DisplayName("عنوان ویژگی 7")]
        public string Label7 { get; set; }
        [DisplayName("عنوان ویژگی 8")]
        public string Label8 { get; set; }
        [DisplayName("عنوان ویژگی 9")]
        public string Label9 { get; set; }
        [DisplayName("عنوان ویژگی 10")]
        public string Label10 { get; set; }
        [DisplayName("مقدار ویژگی 1")]
        public string Val1 { get; set; }
        [DisplayName("مقدار ویژگی 2")]
        public string Val2 { get; set; }
        [DisplayName("مقدار ویژگی 3")]
        public string Val3 { get; set; }
        [DisplayName("مقدار ویژگی 4")]
        public string Val4 { get; set; }
        [DisplayName("مقدار ویژگی 5")]
        public string Val5 { get; set; }
        [DisplayName("مقدار ویژگی 6")]
        public string Val6 { get; set; }
        [DisplayName("مقدار ویژگی 7")]
        public string Val7 { get; set; }
        [DisplayName("مقدار ویژگی 8")]
        public string Val8 { get; set; }
        [DisplayName("مقدار ویژگی 9")]
        public string Val9 { get; set; }
        [DisplayName("مقدار ویژگی 10")]
        public string Val10 { get; set; }
    }
}
