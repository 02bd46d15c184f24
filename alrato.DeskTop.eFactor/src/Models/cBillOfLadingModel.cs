/*
 * Carries one bill-of-lading record as plain properties with no logic; numeric fields are
 * nullable, so an unset value reads as null rather than zero.
 */
namespace alrato.DeskTop.eFactor.Models
{
    public class cBillOfLadingModel
    {
        public int? SnCust { get; set; }
        public string Serial { get; set; }
        public string sNumber { get; set; }
        public int? iDateBillOfLading { get; set; }
        public int? iDate { get; set; }
        public string TaxID { get; set; }
        public int? iNumber { get; set; }
        public int? iBitTaxSystem { get; set; }
        public string NationalCode { get; set; }
        public string NationlIDDriver { get; set; }
        public string NationlIDSender { get; set; }
        public string NationlIDReceiver { get; set; }
        public string cno { get; set; }
        public decimal? tonw { get; set; }
        public int? SnGoodTransfer { get; set; }
        public string sgt { get; set; }
        public string sNameGood { get; set; }
        /// <summary>
        /// Origin and destination are each held twice, as a numeric reference and as a name;
        /// nothing here keeps the pair consistent, so whoever fills one must fill the other.
        /// </summary>
        public int? RefOCity { get; set; }
        public int? RefDCity { get; set; }
        public string OCity { get; set; }
        public string DCity { get; set; }

    }
}
