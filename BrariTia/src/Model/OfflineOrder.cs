using System.Collections.Generic;

namespace BrariTia.Model
{
    /// <summary>
    /// An order taken from the offline queue, with the files sent along with it.
    /// </summary>
    public class OfflineOrder
    {
        public OfflineOrderBody orderInfo { get; set; }
        public List<string> files { get; set; }
    }
}
