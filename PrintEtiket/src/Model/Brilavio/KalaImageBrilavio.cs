/*
 * Stores one image blob for each combination of ten product property codes, keyed by a Guid
 * primary key. All ten code columns share the index name KalaImage_UIX, which sqlite-net builds as
 * one composite unique index. Uniqueness therefore applies to the full set of ten codes, not to
 * each column alone.
 */
using SQLite;
using System;
using System.ComponentModel;

namespace PrintEtiket.Model.Brilavio
{
    public class KalaImageBrilavio
    {
        [PrimaryKey]
        public Guid Id { get; set; }
        [DisplayName("عنوان")]
        public string Title { get; set; }
        /// <summary>
        /// For example, rows with codes 5,0,0,0,0,0,0,0,0,0 and 5,1,0,0,0,0,0,0,0,0 can both be
        /// stored, but a second row that repeats either full set fails the constraint. Unset codes
        /// are stored as 0 because the columns are non-nullable ints.
        /// </summary>
        [Indexed(Name = "KalaImage_UIX", Unique = true)]
        [DisplayName("کد ویژگی محصول")]
        public int Mosh1Code { get; set; }
        [Indexed(Name = "KalaImage_UIX", Unique = true)]
        [DisplayName("کد ویژگی محصول2")]
        public int Mosh2Code { get; set; }
        [Indexed(Name = "KalaImage_UIX", Unique = true)]
        [DisplayName("کد ویژگی محصول3")]
        public int Mosh3Code { get; set; }
        [Indexed(Name = "KalaImage_UIX", Unique = true)]
        [DisplayName("کد ویژگی محصول4")]
        public int Mosh4Code { get; set; }
        [Indexed(Name = "KalaImage_UIX", Unique = true)]
        [DisplayName("کد ویژگی محصول5")]
        public int Mosh5Code { get; set; }
        [Indexed(Name = "KalaImage_UIX", Unique = true)]
        [DisplayName("کد ویژگی محصول6")]
        public int Mosh6Code { get; set; }
        [Indexed(Name = "KalaImage_UIX", Unique = true)]
        [DisplayName("کد ویژگی محصول7")]
        public int Mosh7Code { get; set; }
        [Indexed(Name = "KalaImage_UIX", Unique = true)]
        [DisplayName("کد ویژگی محصول8")]
        public int Mosh8Code { get; set; }
        [Indexed(Name = "KalaImage_UIX", Unique = true)]
        [DisplayName("کد ویژگی محصول9")]
        public int Mosh9Code { get; set; }
        [Indexed(Name = "KalaImage_UIX", Unique = true)]
        [DisplayName("کد ویژگی محصول10")]
        public int Mosh10Code { get; set; }
        public byte[] ImageByte { get; set; }

    }
}
