/*
 * Local server reply made of a status flag, a message and an unsigned offlineCode.
 */
using System.Runtime.CompilerServices;

namespace BrariTia.Model
{
    public class ResponseLocalServer
    {
        public string message { get; set; }
        public bool status { get; set; }
        public uint offlineCode { get; set; }

       
    }
}
