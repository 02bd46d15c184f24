/*
 * Holds a sales contract whose text fields are StringBuilder fields initialized inline and wrapped
 * by string properties, and offers Clear to reset the object for reuse under a new Sn.
 */
using System.Text;


namespace alrato.DeskTop.eFactor.Models
{
    public class cSalesContractModel
    {
        public int? Sn { get; set; }
        public StringBuilder _sNumber = new StringBuilder();
        public string sNumber
        {
            get { return _sNumber.ToString(); }
            set { _sNumber.Clear(); _sNumber.Append(value); }
        }

        public int SnCustomer { get; set; }

        public bool InActive { get; set; }

        public StringBuilder _sNumberInternal = new StringBuilder();
        public string sNumberInternal
        {
            get { return _sNumberInternal.ToString(); }
            set { _sNumberInternal.Clear(); _sNumberInternal.Append(value); }
        }

        public decimal Price { get; set; }

        public decimal Prepaid { get; set; }

        public StringBuilder _sDescription = new StringBuilder();
        public string sDescription
        {
            get { return _sDescription.ToString(); }
            set { _sDescription.Clear(); _sDescription.Append(value); }
        }

        /// <summary>
        /// Empties the three builders in place and zeroes Price, Prepaid and SnCustomer, but leaves
        /// InActive unchanged, so it keeps whatever value it had before; for example, Clear(5)
        /// gives Sn 5 and empty text.
        /// </summary>
        public void Clear(int _Sn)
        {
            Sn = _Sn;
            _sNumber.Clear();
            _sNumberInternal.Clear();
            _sDescription.Clear();
            Prepaid = decimal.Zero;
            Price = decimal.Zero;
            SnCustomer = 0;
        }
    }
}
