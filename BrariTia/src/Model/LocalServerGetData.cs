/*
 * Carries order ids as one string; this class does no parsing or splitting of it.
 */
namespace BrariTia.Model
{
    public class LocalServerGetData
    {
        public string  order_ids { get; set; }
    }
}
