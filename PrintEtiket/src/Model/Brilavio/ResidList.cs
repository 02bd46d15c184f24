using System.ComponentModel;

namespace PrintEtiket.Model.Brilavio
{
    /// <summary>
    /// Receipt header row listing number and date for selection.
    /// </summary>
    public class ResidList
    {
        [DisplayName("شماره رسید")]
        public int Num { get; set; }
        [DisplayName("تاریخ رسید")]
        public string Resid_Date { get; set; }
    }
}
