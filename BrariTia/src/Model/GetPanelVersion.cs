/*
 * Server response shape whose data carries an offline version number, an info text and a printer
 * version string.
 */
namespace BrariTia.Model
{
    public class GetPanelVersion : GetInfoFromServer
    {
        public PanelVersion data { get; set; }
    }

    public class PanelVersion
    {
        public int offline_version { get; set; }
        public string offline_info { get; set; }
        public string printer_version { get; set; }
    }
}
