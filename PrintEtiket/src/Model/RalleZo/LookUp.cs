/*
 * Generic code row: the ints id and Code, a byte GroupCode limited to 0 through 255, and the
 * strings charCode, comment and english.
 */
namespace PrintEtiket.Model.RalleZo
{
    public class LookUp
    {
        public int id { get; set; }
        public int Code { get; set; }
        public byte GroupCode { get; set; }
        public string Title { get; set; }
        public string charCode { get; set; }
        public string comment { get; set; }
        public string english { get; set; }
    }
}
