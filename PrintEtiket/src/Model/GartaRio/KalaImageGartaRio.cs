/*
 * Stores one image blob for each pair of colour id and map id, keyed by a Guid primary key. Both
 * ids share one unique index, so a repeated pair is rejected. The ids are strings, so matching
 * compares exact text.
 */
using SQLite;
using System;
using System.ComponentModel;

namespace PrintEtiket.Model.GartaRio
{
    public class KalaImageGartaRio
    {
        [PrimaryKey]
        public Guid Id { get; set; }
        [DisplayName("عنوان")]
        public string Title { get; set; }
        [Indexed(Name = "KalaImage_UIX", Unique = true)]
        [DisplayName("کد رنگ")]
        public string ColorID { get; set; }
        [Indexed(Name = "KalaImage_UIX", Unique = true)]
        [DisplayName("کد نقشه")]
        public string MapID { get; set; }
        public byte[] ImageByte { get; set; }

    }
}
