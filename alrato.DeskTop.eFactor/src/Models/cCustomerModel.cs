/*
 * Carrier for one customer's identity, contact, address and a byte of setting bits, with plain
 * get/set properties and no checks of its own.
 */
namespace alrato.DeskTop.eFactor.Models
{
    /// <summary>
    /// A customer as fmCustomerUpdate fills it for cCustomer.UpdateData (CustomerUpdate).
    /// </summary>
    public class cCustomerModel
    {
        /// <summary>
        /// Typed as object, unlike SnCity, so it accepts a value of any type or null.
        /// </summary>
        public object Sn { get; set; }
        public byte SnRefType { get; set; }
        public string sCode { get; set; }
        public string sName { get; set; }
        public string sFamily { get; set; }
        public string NationalCode { get; set; }
        public string EconomicCode { get; set; }
        public string Tel { get; set; }
        public string Mobile { get; set; }
        public int SnCity { get; set; }
        public string sAddress { get; set; }
        public string PostalCode { get; set; }
        public string sCodeBranch { get; set; }
        public byte iBitSetting { get; set; }
    }
}
