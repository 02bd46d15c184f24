/*
 * Server message adding one printer version string to the GetInfoFromServer fields.
 */
namespace BrariTia.Model
{
    public class SocketPrinterVersion : GetInfoFromServer
    {
        public string version { get; set; }
    }
}
