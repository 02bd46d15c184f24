namespace PrintEtiket.Model.Bravirio
{
    /// <summary>
    /// Filter for receipts; PrgCode null means no value is set for it.
    /// </summary>
    public class ResidFilterData
    {
        public int ACode { get; set; }   // کد انبار
        public short BvYearIdR { get; set; }  // سال مالی
        public short? PrgCode { get; set; }  // شماره تجمیع
    }
}
