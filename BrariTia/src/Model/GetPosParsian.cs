/*
 * Describes a terminal reply: ActionResult and Description strings, plus a nested _Result whose
 * transaction fields are all strings.
 */
namespace BrariTia.Model
{
    public class GetPosParsian
    {
        public string ActionResult { get; set; }
        public string Description { get; set; }
        public _Result Result { get; set; }
    }

    /// <summary>
    /// _Result is also the Result type of GetPosIranKish, so a change here alters both reply
    /// shapes.
    /// </summary>
    public class _Result
    {

        public string RRN { get; set; }
        public string RespCode { get; set; }
        public string SerialNo { get; set; }
        public string TransactionDate { get; set; }
        public string TransactionTime { get; set; }
        public string Amount { get; set; }
        public string TerminalId { get; set; }
        public string TraceNo { get; set; }
        public string Pan { get; set; }
        public string PaymentlId { get; set; }
        public string CRCResponse { get; set; }
    }
}
