/*
 * sqlite-net row holding a Guid primary key plus Persian and Latin titles; there is no
 * auto-generation attribute, so Id must be set before inserting.
 */
using System;
using System.ComponentModel;
using SQLite;

namespace PrintEtiket.Model.RalleZo
{
    public class JensNakhPood
    {
        [PrimaryKey]
        public Guid Id { get; set; }

        [DisplayName("عنوان")]
        public string Title { get; set; }

        [DisplayName("عنوان لاتین")]
        public string EnTitle { get; set; }
    }
}
