namespace BrariTia.Model
{
    /// <summary>
    /// Identifies where a server IP under consideration came from.
    /// </summary>
    public enum ServerIpSource
    {
        /// <summary>
        /// None is 0, so an unset ServerIpSource means no source.
        /// </summary>
        None = 0,
        LocalPrinter,
        NetworkDiscovery,
        Manual
    }
}
