/*
 * Identifies an order and a user by 64-bit ids for a print request.
 */
namespace BrariTia.Model
{
    public class PrintThisOrder
    {
        public long order_id { get; set; }
        public long user_id { get; set; }
    }

}
