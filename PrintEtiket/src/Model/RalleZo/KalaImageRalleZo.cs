/*
 * sqlite-net table holding image bytes for each pair of design id and colour id.
 */
using System;
using System.ComponentModel;
using SQLite;

namespace PrintEtiket.Model.RalleZo
{
    public class KalaImageRalleZo
    {
        [PrimaryKey]
        public Guid Id { get; set; }

        [DisplayName("عنوان")]
        public string Title { get; set; }

        /// <summary>
        /// DesignId and ColorId share the index name KalaImageRalleZo_UIX, so sqlite-net builds one
        /// unique index over the pair. Design 5 with colour 3 can be stored only once, while 5/4
        /// and 6/3 are distinct rows.
        /// </summary>
        [Indexed(Name = "KalaImageRalleZo_UIX", Unique = true)]
        [DisplayName("کد طرح")]
        public int DesignId { get; set; }

        [Indexed(Name = "KalaImageRalleZo_UIX", Unique = true)]
        [DisplayName("کد رنگ")]
        public int ColorId { get; set; }

        [DisplayName("طرح")]
        public string DesignName { get; set; }

        [DisplayName("رنگ")]
        public string ColorName { get; set; }

        public byte[] ImageByte { get; set; }
    }
}
