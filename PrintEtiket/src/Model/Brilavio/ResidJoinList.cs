/*
 * Gives a flat row shape for a receipt joined with its line item and the item's ten property
 * titles, one property per column. DisplayName attributes supply the Persian headers that a bound
 * grid or property descriptor shows in place of the property names. The property codes M1Code to
 * M10Code are spread among other columns rather than grouped together. Code that reads them by
 * position or column order must not assume they sit next to each other.
 */
using System.ComponentModel;

namespace PrintEtiket.Model.Brilavio
{
    public class ResidJoinList
    {
        /// <summary>
        /// This is the numeric form of a serial, stored apart from the string Serial column further
        /// down. The two are separate values, and nothing in this class keeps them in step.
        /// </summary>
        [DisplayName("عدد سریال")]
        public int IntSerial { get; set; }
        [DisplayName("عنوان کالـا")]
        public string SharhKala { get; set; }
        /// <summary>
        /// Holds text titles for the ten product properties as strings, separate from the integer
        /// M1Code to M10Code columns.
        /// </summary>
        [DisplayName("عنوان ویژگی 1")]
        public string Mosh1nvan { get; set; }
        [DisplayName("عنوان ویژگی 2")]
        public string Mosh2nvan { get; set; }
        [DisplayName("عنوان ویژگی 3")]
        public string Mosh3nvan { get; set; }
        [DisplayName("عنوان ویژگی 4")]
        public string Mosh4nvan { get; set; }
        [DisplayName("عنوان ویژگی 5")]
        public string Mosh5nvan { get; set; }
        [DisplayName("عنوان ویژگی 6")]
        public string Mosh6nvan { get; set; }
        [DisplayName("عنوان ویژگی 7")]
        public string Mosh7nvan { get; set; }
        [DisplayName("عنوان ویژگی 8")]
        public string Mosh8nvan { get; set; }
        [DisplayName("عنوان ویژگی 9")]
        public string Mosh9nvan { get; set; }
        [DisplayName("عنوان ویژگی 10")]
        public string Mosh10nvan { get; set; }
        [DisplayName("تاریخ رسید")]
        public string Resid_Date { get; set; }
        [DisplayName("شناسه")]
        public int ID { get; set; }
        /// <summary>
        /// The warehouse code is a byte here, so it can only hold 0 to 255. ResidFilterData and
        /// AnbarList carry it as a string, so comparing values across these classes needs a
        /// conversion.
        /// </summary>
        [DisplayName("کد انبار")]
        public byte AnbarCode { get; set; }
        [DisplayName("کد عملیات")]
        public string AmaliatCode { get; set; }
        [DisplayName("شماره رسید")]
        public int Num { get; set; }
        [DisplayName("کد طرفحساب")]
        public string PersonCode { get; set; }
        [DisplayName("شرح رسید")]
        public string Sharh { get; set; }
        /// <summary>
        /// The factor type is also a byte, limited to 0 to 255.
        /// </summary>
        [DisplayName("نوع فاکتور")]
        public byte FactorType { get; set; }
        [DisplayName("شماره فاکتور")]
        public int FactorNum { get; set; }
        [DisplayName("ردیف")]
        public int SatrNum { get; set; }
        [DisplayName("کد کالـا")]
        public string KalaCode { get; set; }
        [DisplayName("سریال")]
        public string Serial { get; set; }
        /// <summary>
        /// Quantities in up to three units are doubles. They allow fractional amounts, but exact
        /// decimal totals can pick up rounding error.
        /// </summary>
        [DisplayName("تعداد واحد 1")]
        public double Tedad_Vahed1 { get; set; }
        [DisplayName("تعداد واحد 2")]
        public double Tedad_Vahed2 { get; set; }
        [DisplayName("تعداد واحد 3")]
        public double Tedad_Vahed3 { get; set; }
        [DisplayName("کد کیفیت")]
        public short KeyfiatCode { get; set; }
        [DisplayName("شرح ردیف")]
        public string SatrSharh { get; set; }
        /// <summary>
        /// M1Code to M10Code line up with Mosh1Code to Mosh10Code in KalaImageBrilavio and form
        /// the image lookup key.
        /// </summary>
        [DisplayName("کد ویژگی 1")]
        public int M1Code { get; set; }
        /// <summary>
        /// Holds a second serial pair, one string and one integer, that mirrors Serial and
        /// IntSerial.
        /// </summary>
        [DisplayName("سریال 2")]
        public string Serial2 { get; set; }
        [DisplayName("عدد سریال 2")]
        public int IntSerial2 { get; set; }
        [DisplayName("کد ویژگی 2")]
        public int M2Code { get; set; }
        [DisplayName("کد ویژگی 3")]
        public int M3Code { get; set; }
        [DisplayName("کد ویژگی 4")]
        public int M4Code { get; set; }
        [DisplayName("کد اصلی کالا")]
        public string MainKalaCode { get; set; }
        [DisplayName("")]
        public double TedadV2Ex { get; set; }
        [DisplayName("")]
        public double TedadV3Ex { get; set; }
        [DisplayName("")]
        public double Z1 { get; set; }
        [DisplayName("")]
        public double Z2 { get; set; }
        [DisplayName("")]
        public double Z3 { get; set; }
        [DisplayName("")]
        public string VahedOnvan { get; set; }
        /// <summary>
        /// Codes 5 to 10 come at the end of the class, after codes 1 to 4 and the unit columns, so
        /// declaration order does not follow the numbering.
        /// </summary>
        [DisplayName("کد ویژگی 5")]
        public int M5Code { get; set; }
        [DisplayName("کد ویژگی 6")]
        public int M6Code { get; set; }
        [DisplayName("کد ویژگی 7")]
        public int M7Code { get; set; }
        [DisplayName("کد ویژگی 8")]
        public int M8Code { get; set; }
        [DisplayName("کد ویژگی 9")]
        public int M9Code { get; set; }
        [DisplayName("کد ویژگی 10")]
        public int M10Code { get; set; }

    
    }
}
