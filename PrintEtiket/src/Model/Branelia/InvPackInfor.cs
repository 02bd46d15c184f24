/*
 * Packing record keyed by a string ItemCode, holding barcode and reference strings and a pack date
 * stored as an int.
 */
namespace PrintEtiket.Model.Branelia
{
    public class InvPackInfor
    {
        public string ItemCode { get; set; }

        /// <summary>
        /// bar code
        /// </summary>
        public string PackNo { get; set; }

        public string PackBarCode { get; set; }
        public string PackRefrenceNo { get; set; }
        public int PackDate { get; set; }
    }
}
