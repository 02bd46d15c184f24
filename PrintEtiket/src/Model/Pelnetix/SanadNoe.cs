/*
 * Pairs a short code with a text title, each captioned by DisplayName for bound views.
 */
using System.ComponentModel;
using System.Data.Common;

namespace PrintEtiket.Model.Pelnetix
{
    public class SanadNoe 
    {

        [DisplayName(@"کد")]
        public short Code { get; set; }

        [DisplayName(@"عنوان")]

        public string Sharh { get; set; }
    }
}
