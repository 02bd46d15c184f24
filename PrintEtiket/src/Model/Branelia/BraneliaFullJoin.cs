/*
 * Carries the same-named fields of InvPackInfor and InvGood plus a Picture byte array like
 * PubImages, so one object holds a pack record, its item texts and its image, each with a caption
 * for display.
 */
using System.ComponentModel;

namespace PrintEtiket.Model.Branelia
{
    public class BraneliaFullJoin
    {
        [DisplayName("کد کالا")]
        public string ItemCode { get; set; }

        [DisplayName("کد بسته بندی")]
        public string PackNo { get; set; }

        [DisplayName("بارکد کالا")]
        public string PackBarCode { get; set; }

        [DisplayName("شماره ارجاع")]
        public string PackRefrenceNo { get; set; }

        [DisplayName("تاریخ بسته بندی")]
        public int PackDate { get; set; }

        [DisplayName("شرح فارسی کالا")]
        public string FarsiDesc { get; set; }

        [DisplayName("شرح لاتین کالا")]
        public string LatinDesc { get; set; }

        [DisplayName("شرح فنی کالا")]
        public string TechnicalSpec { get; set; }

        /// <summary>
        /// Picture is null until assigned, so readers must expect rows without image bytes.
        /// </summary>
        [DisplayName("عکس کالا")]
        public byte[] Picture { get; set; }
    }
}
