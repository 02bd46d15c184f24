/*
 * Gives the row shape for a barcode, an item code and title, receipt and order numbers, and eight
 * product properties. Each property is held as a text value plus a nullable numeric id. Every
 * property carries identical text in DisplayName and Description, so code that reads either
 * attribute for headers gets the same label.
 */
using System.ComponentModel;

namespace PrintEtiket.Model.IxraDex
{
    public class IxraDexExcel
    {
        [DisplayName("بارکد")]
        [Description("بارکد")]
        public string BarcodeSerial { get; set; }
        [DisplayName("کد کالا")]
        [Description("کد کالا")]
        public string KalaCode { get; set; }
        [DisplayName("عنوان کالا")]
        [Description("عنوان کالا")]
        public string KalaDesc { get; set; }
        /// <summary>
        /// Receipt and order numbers are strings rather than integers, so leading zeros are kept
        /// and sorting compares text.
        /// </summary>
        [DisplayName("شماره رسید")]
        [Description("شماره رسید")]
        public string ResidNo { get; set; }
        [DisplayName("شماره حواله")]
        [Description("شماره حواله")]
        public string HavaleNo { get; set; }
        /// <summary>
        /// Titles and ids pair by number, Prop1 with Prop1Id up to Prop8 with Prop8Id. Only eight
        /// slots exist, fewer than the ten in the Brilavio models.
        /// </summary>
        [DisplayName("ویژگی محصول")]
        [Description("ویژگی محصول")]
        public string Prop1 { get; set; }
        [DisplayName("ویژگی محصول 2")]
        [Description("ویژگی محصول 2")]
        public string Prop2 { get; set; }
        [DisplayName("ویژگی محصول 3")]
        [Description("ویژگی محصول 3")]
        public string Prop3 { get; set; }
        [DisplayName("ویژگی محصول 4")]
        [Description("ویژگی محصول 4")]
        public string Prop4 { get; set; }
        [DisplayName("ویژگی محصول 5")]
        [Description("ویژگی محصول 5")]
        public string Prop5 { get; set; }
        [DisplayName("ویژگی محصول 6")]
        [Description("ویژگی محصول 6")]
        public string Prop6 { get; set; }
        [DisplayName("ویژگی محصول 7")]
        [Description("ویژگی محصول 7")]
        public string Prop7 { get; set; }
        [DisplayName("ویژگی محصول 8")]
        [Description("ویژگی محصول 8")]
        public string Prop8 { get; set; }
        /// <summary>
        /// Ids are nullable longs, so a missing id stays null instead of becoming 0. Readers must
        /// check HasValue before taking Value.
        /// </summary>
        [DisplayName("کد ویژگی محصول")]
        [Description("کد ویژگی محصول")]
        public long? Prop1Id { get; set; }
        [DisplayName("کد ویژگی محصول 2")]
        [Description("کد ویژگی محصول 2")]
        public long? Prop2Id { get; set; }
        [DisplayName("کد ویژگی محصول 3")]
        [Description("کد ویژگی محصول 3")]
        public long? Prop3Id { get; set; }
        [DisplayName("کد ویژگی محصول 4")]
        [Description("کد ویژگی محصول 4")]
        public long? Prop4Id { get; set; }
        [DisplayName("کد ویژگی محصول 5")]
        [Description("کد ویژگی محصول 5")]
        public long? Prop5Id { get; set; }
        [DisplayName("کد ویژگی محصول 6")]
        [Description("کد ویژگی محصول 6")]
        public long? Prop6Id { get; set; }
        [DisplayName("کد ویژگی محصول 7")]
        [Description("کد ویژگی محصول 7")]
        public long? Prop7Id { get; set; }
        [DisplayName("کد ویژگی محصول 8")]
        [Description("کد ویژگی محصول 8")]
        public long? Prop8Id { get; set; }
    }
}
