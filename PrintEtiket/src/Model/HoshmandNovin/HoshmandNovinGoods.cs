/*
 * Holds a product's integer code, title and barcode, with captions and names matching the same
 * columns in the document row type.
 */
using System.ComponentModel;

namespace PrintEtiket.Model.HoshmandNovin
{
    public class HoshmandNovinGoods
    {
        [DisplayName("کد کالا")]
        public int FLD_COD_LFAC { get; set; }
        [DisplayName("عنوان کالا")]
        public string FLD_TIF_LFAC { get; set; }
        [DisplayName("بارکد")]
        public string FLD_CFS_BARCODE { get; set; }
    }
}
