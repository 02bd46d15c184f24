/*
 * Server response adding a single long order_id to the GetInfoFromServer fields.
 */
namespace BrariTia.Model
{
    public class GetSaveTimePrinter : GetInfoFromServer
    {
        public long order_id { get; set; }
        
    }
}
