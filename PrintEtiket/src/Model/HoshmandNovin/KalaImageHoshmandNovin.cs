/*
 * SQLite-net table row that stores a product image as raw bytes, keyed by a Guid, with a title and
 * a barcode.
 */
using System;
using System.ComponentModel;
using SQLite;

namespace PrintEtiket.Model.HoshmandNovin
{
    public class KalaImageHoshmandNovin
    {
        [PrimaryKey]
        public Guid Id { get; set; }
        [DisplayName("عنوان")]
        public string Title { get; set; }
        /// <summary>
        /// The unique index allows at most one row per product code, so a second insert with the
        /// same KalaCode fails.
        /// </summary>
        [Indexed(Name = "KalaImageHoshmandNovin_UIX", Unique = true)]
        [DisplayName("کد کالا")]
        public int KalaCode { get; set; }
        [DisplayName("بارکد کالا")]
        public string BarcodeKala { get; set; }
        public byte[] ImageByte { get; set; }
    }
}
