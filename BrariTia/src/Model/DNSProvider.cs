/*
 * Pairs a display name with a list of DNS address strings; the constructor stores the list
 * reference as passed, without copying it, and ToString yields just the name.
 */
using System.Collections.Generic;
using brarifen;

namespace BrariTia.Model
{
    class DNSProvider // DNS Model
    {
        public string Name { get; set; }
        public List<string> DnsAddresses { get; set; }
        public DNSProvider(string name, List<string> dnsAddresses)
        {
            Name = name;
            DnsAddresses = dnsAddresses;
        }

        public override string ToString() // return name to show in ComboBox
        {
            return Name;
        }
    }
}
