/*
 * Carries a header record whose numeric fields are nullable and whose text fields each pair a
 * public StringBuilder with a string property over it. The string getter returns the builder's
 * current text, and the setter clears and appends into that same builder, so the builder instance
 * is reused across writes rather than replaced. The constructor creates every backing builder, and
 * the wrappers depend on that and on no one later setting a builder to null.
 */
using System.Text;


namespace alrato.DeskTop.eFactor.Models
{
    public class cFactorHeaderModel
    {
        /// <summary>
        /// Small codes are stored as nullable bytes, so null means not set and values run from 0 to
        /// 255.
        /// </summary>
        public byte? iTypeFactor { get; set; }

        public byte? iPattern { get; set; }
        public byte? inty { get; set; }
        public byte? iTypePay { get; set; }

        public int? SnRef { get; set; }
        public byte? iStatus { get; set; }

        /// <summary>
        /// Exposed publicly so callers can read or edit the text in place; any change made through
        /// this builder shows up in sNumber, and assigning null here makes sNumber throw.
        /// </summary>
        public StringBuilder _sNumber { get; set; }

        /// <summary>
        /// Setting "A12" and then reading returns "A12"; setting null appends nothing, so the
        /// getter returns an empty string, not null. The same holds for every wrapper below.
        /// </summary>
        public string sNumber
        {
            get { return _sNumber.ToString(); }
            set
            {
                _sNumber.Clear();
                _sNumber.Append(value);
            }
        }

        public byte? iBitTaxSystem { get; set; }
        public int? SnCust { get; set; }

        public int? iDateOrder { get; set; }

        public StringBuilder _sNumberOrder { get; set; }
        public string sNumberOrder
        {
            get { return _sNumberOrder.ToString(); }
            set
            {
                _sNumberOrder.Clear();
                _sNumberOrder.Append(value);
            }
        }

        public StringBuilder _sNumberTransfer { get; set; }
        public string sNumberTransfer
        {
            get { return _sNumberTransfer.ToString(); }
            set
            {
                _sNumberTransfer.Clear();
                _sNumberTransfer.Append(value);
            }
        }

        public StringBuilder _sNumberInternal { get; set; }

        public string sNumberInternal
        {
            get { return _sNumberInternal.ToString(); }
            set
            {
                _sNumberInternal.Clear();
                _sNumberInternal.Append(value);
            }
        }

        public StringBuilder _sCodeTaf { get; set; }
        public string sCodeTaf
        {
            get { return _sCodeTaf.ToString(); }
            set
            {
                _sCodeTaf.Clear();
                _sCodeTaf.Append(value);
            }
        }
        /// <summary>
        /// Held as a nullable long, unlike the int-typed iDate fields, so it can store values
        /// beyond the int range.
        /// </summary>
        public long? iDateLastOp { get; set; }

        public StringBuilder _TaxID { get; set; }

        public string TaxID
        {
            get { return _TaxID.ToString(); }
            set
            {
                _TaxID.Clear();
                _TaxID.Append(value);
            }
        }

        public StringBuilder _Irtaxid { get; set; }

        public string Irtaxid
        {
            get { return _Irtaxid.ToString(); }
            set
            {
                _Irtaxid.Clear();
                _Irtaxid.Append(value);
            }
        }


        public StringBuilder _sDescription { get; set; }

        public string sDescription
        {
            get { return _sDescription.ToString(); }
            set
            {
                _sDescription.Clear();
                _sDescription.Append(value);
            }
        }
        /// <summary>
        /// Explicitly defaults to false; it is the only non-nullable value-type property in the
        /// header.
        /// </summary>
        public bool bAddDescription { get; set; } = false;
        public int? iNumber { get; set; }

        public int? iDate { get; set; }
        public StringBuilder _scc { get; set; }

        public string scc
        {
            get { return _scc.ToString(); }
            set
            {
                _scc.Clear();
                _scc.Append(value);
            }
        }

        public StringBuilder _cdcn { get; set; }

        public string cdcn
        {
            get { return _cdcn.ToString(); }
            set
            {
                _cdcn.Clear();
                _cdcn.Append(value);
            }
        }

        public int? cdcd { get; set; }
        public short? SnCurrency { get; set; }

        public decimal? exr { get; set; }

        public StringBuilder _scln { get; set; }

        public string scln
        {
            get { return _scln.ToString(); }
            set
            {
                _scln.Clear();
                _scln.Append(value);
            }
        }
        public int? SnRefSalesContract { get; set; }
        /// <summary>
        /// Allocates all eleven backing builders, so each string property reads as empty right
        /// after construction; a new builder must be added here too, or its wrapper will fail on
        /// first use.
        /// </summary>
        public cFactorHeaderModel()
        {
            _sDescription = new StringBuilder();
            _sNumber = new StringBuilder();
            _TaxID = new StringBuilder();
            _Irtaxid = new StringBuilder();
            _scc = new StringBuilder();
            _cdcn = new StringBuilder();
            _scln = new StringBuilder();
            _sNumberOrder = new StringBuilder();
            _sNumberTransfer = new StringBuilder();
            _sNumberInternal = new StringBuilder();
            _sCodeTaf = new StringBuilder();
        }
    }
}
