/*
 * Gives the row shape for one record of product, weaving and control attributes. Most display
 * values have a parallel id column, such as Size with SizeId or Map with MapID.
 */
using System.ComponentModel;

namespace PrintEtiket.Model.GartaRio
{
    public class CartTaghehEtiket
    {

        /// <summary>
        /// This identifier has no DisplayName attribute, so descriptors fall back to the property
        /// name itself as the header.
        /// </summary>
        public int شناسه { get; set; }
        [DisplayName("شماره کارت")]
        public string CardNo { get; set; }
        [DisplayName("تاریخ بافت")]
        public string WeavingDate { get; set; }
        [DisplayName("کد")]
        public string ProductCode { get; set; }
        [DisplayName("نوع")]
        public string ProductType { get; set; }
        [DisplayName("جنس")]
        public string Material { get; set; }
        [DisplayName("اندازه")]
        public string Size { get; set; }
        [DisplayName("تعداد شانه")]
        public string NoOfReed { get; set; }
        [DisplayName("تعداد رنگ")]
        public string NoOfColor { get; set; }
        [DisplayName("تراکم")]
        public string Density { get; set; }
        /// <summary>
        /// FinalDegree is a double while DegreeId is a string, so the two cannot be compared
        /// without a conversion.
        /// </summary>
        [DisplayName("درجه نهایی")]
        public double FinalDegree { get; set; }
        [DisplayName("کد سایز")]
        public string SizeId { get; set; }
        [DisplayName("کد نوع جنس")]
        public string NoeJensId { get; set; }
        [DisplayName("کد تعداد شانه")]
        public string TedadShanehId { get; set; }
        [DisplayName("کد تعداد رنگ")]
        public string TedadColorID { get; set; }
        [DisplayName("کد تراکم")]
        public string TarakomId { get; set; }
        [DisplayName("کد درجه")]
        public string DegreeId { get; set; }
        /// <summary>
        /// ColorID and MapID have the same names and string type as the unique-index columns of
        /// KalaImageGartaRio.
        /// </summary>
        [DisplayName("کد رنگ")]
        public string ColorID { get; set; }
        [DisplayName("کد نقشه")]
        public string MapID { get; set; }
        [DisplayName("رنگ")]
        public string BGColor { get; set; }
        [DisplayName("نقشه")]
        public string Map { get; set; }
        [DisplayName("تاریخ کنترل خام")]
        public string RowControlDate { get; set; }
        /// <summary>
        /// Tagheh_Takhteh is a string and Takhteh an int, and nothing here keeps them consistent.
        /// </summary>
        [DisplayName("كد طاقه و تخته")]
        public string Tagheh_Takhteh { get; set; }
        [DisplayName("تخته")]
        public int Takhteh { get; set; }
        /// <summary>
        /// WeaveLength is a double, while Size and the other measures are strings.
        /// </summary>
        [DisplayName("طول بافت")]
        public double WeaveLength { get; set; }
        [DisplayName("تاریخ برگشت")]
        public string DateReturn { get; set; }
        [DisplayName("شماره رنگ الصاقی")]
        public string ShomareRangElsaghi { get; set; }
        [DisplayName("شماره نقشه الصاقی")]
        public string ShomareNaghsheElsaghi { get; set; }
        /// <summary>
        /// Picture locations are stored as text paths, not as image bytes.
        /// </summary>
        [DisplayName("آدرس عکس")]
        public string AddresPic { get; set; }
        [DisplayName("آدرس عکس سرور")]
        public string ServerAddressPic { get; set; }
        [DisplayName("توضیحات")]
        public string Comment { get; set; }
    }

}
