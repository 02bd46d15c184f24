/*
 * Carrier for one good or service. Every string property starts empty rather than null, while
 * numbers start at 0 and InActive at false.
 */
namespace alrato.DeskTop.eFactor.Models
{
    /// <summary>
    /// A good or service as fmEntityUpdate fills it for cEntitys.UpdateData (EntitysUpdate).
    /// </summary>
    public class cEntityModel
    {
        public int Sn { get; set; }
        /// <summary>
        /// A byte rather than a bool like InActive, so it holds any value from 0 to 255.
        /// </summary>
        public byte IsGood { get; set; }
        public string sCodeGlobal { get; set; } = string.Empty;
        public string sNameGlobal { get; set; } = string.Empty;
        public double TaxRate { get; set; }
        public string sCode { get; set; } = string.Empty;
        public string sName { get; set; } = string.Empty;
        public short SnUnit { get; set; }
        public string sNameUnit { get; set; } = string.Empty;
        public string odt { get; set; } = string.Empty;
        public double odr { get; set; }
        public string olt { get; set; } = string.Empty;
        public double olr { get; set; }
        public bool InActive { get; set; }
    }
}
