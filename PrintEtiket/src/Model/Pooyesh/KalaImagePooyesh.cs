/*
 * Stores one image blob for each combination of position, quality and status ids, keyed by a Guid
 * primary key. The three ids share one sqlite-net unique index name, so a second row with the same
 * three values fails on insert.
 */
using SQLite;
using System;
using System.ComponentModel;

namespace PrintEtiket.Model.Pooyesh
{
    public class KalaImagePooyesh
    {
        [PrimaryKey]
        public Guid Id { get; set; }
        [DisplayName("عنوان")]
        public string Title { get; set; }
        [Indexed(Name = "KalaImage_UIX", Unique = true)]
        [DisplayName("کد موقعیت")]
        public short MogheyatId { get; set; }
        [Indexed(Name = "KalaImage_UIX", Unique = true)]
        [DisplayName("کد کیفیت")]
        public short KeyfiatId { get; set; }
        [Indexed(Name = "KalaImage_UIX", Unique = true)]
        [DisplayName("کد وضعیت")]
        public short VaziatId { get; set; }
        public byte[] ImageByte { get; set; }

    }
}
