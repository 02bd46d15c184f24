/*
 * Gives a flat row shape that joins an item's serials and codes with the names of its position,
 * quality, status, main group and sub group. Each name comes in a local and a Latin form.
 */
using System.ComponentModel;

namespace PrintEtiket.Model.Pooyesh
{
    public class FactorJoinView
    {
        /// <summary>
        /// Serial is a string but Serial2 is an int, so the two cannot be used interchangeably.
        /// </summary>
        [DisplayName("سریال")]
        public string Serial { get; set; }
        [DisplayName("سریال 2")]
        public int Serial2 { get; set; }

        [DisplayName("ایرانکد")]
        public string IranCode { get; set; }
        [DisplayName("جی اس 1")]
        public string GsOneCode { get; set; }
        [DisplayName("عنوان کالا")]
        public string KalaName { get; set; }
        [DisplayName("خلاصه کالا")]
        public string KalaSfdesc { get; set; }
        [DisplayName("موقعیت")]
        public string MogheyatName { get; set; }
        [DisplayName("موقعیت لاتین")]
        public string MogheyatEName { get; set; }
        [DisplayName("کیفیت")]
        public string KeyfiatName { get; set; }
        [DisplayName("کیفیت لاتین")]
        public string KeyfiatEName { get; set; }
        [DisplayName("وضعیت")]
        public string VaziatName { get; set; }
        [DisplayName("وضعیت لاتین")]
        public string VaziatEName { get; set; }
        [DisplayName("گروه اصلی")]
        public string GroohAsliName { get; set; }
        [DisplayName("گروه اصلی لاتین")]
        public string GroohAsliEName { get; set; }
        [DisplayName("گروه فرعی")]
        public string GroohFareiName { get; set; }
        [DisplayName("گروه فرعی لاتین")]
        public string GroohFareiEName { get; set; }
        /// <summary>
        /// The item code is an int, while the position, quality, status and warehouse codes are
        /// shorts limited to -32768 to 32767.
        /// </summary>
        [DisplayName("کد کالا")]
        public int CodeKala { get; set; }
        /// <summary>
        /// Mogheiat, Keyfiat and Vaziat have the same short type as the three unique-index columns
        /// in KalaImagePooyesh. PooyeshKalaProperty.Code, by contrast, is an int.
        /// </summary>
        [DisplayName("کد موقعیت")]
        public short Mogheiat { get; set; }
        [DisplayName("کد کیفیت")]
        public short Keyfiat { get; set; }
        [DisplayName("کد وضعیت")]
        public short Vaziat { get; set; }
        [DisplayName("کد انبار")]
        public short CodeAnbar { get; set; }
        /// <summary>
        /// Provides five free-text property slots, fewer than the ten on the Brilavio side.
        /// </summary>
        [DisplayName("مشخصه 1")]
        public string Mosh1 { get; set; }
        [DisplayName("مشخصه 2")]
        public string Mosh2 { get; set; }
        [DisplayName("مشخصه 3")]
        public string Mosh3 { get; set; }
        [DisplayName("مشخصه 4")]
        public string Mosh4 { get; set; }
        [DisplayName("مشخصه 5")]
        public string Mosh5 { get; set; }
        /// <summary>
        /// The document date is kept as a string.
        /// </summary>
        [DisplayName("تاریخ سند")]
        public string Date { get; set; }



    }
}
