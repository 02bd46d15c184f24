/*
 * Wraps a request payload of any type with an optional version string, serialized under the names
 * data and version.
 */
using Newtonsoft.Json;

namespace BrariTia.Model.Api.Version
{
    /// <summary>
    /// Wrapper for API requests that include version information
    /// </summary>
    public class VersionedRequest<T>
    {
        [JsonProperty("data")]
        public T Data { get; set; }

        [JsonProperty("version")]
        public string Version { get; set; }

        public VersionedRequest()
        {
        }

        public VersionedRequest(T data)
        {
            Data = data;
            // The version is explicitly null; with default Newtonsoft settings it is still written
            // as "version": null rather than left out.
            Version = null;
        }

        public VersionedRequest(T data, string version)
        {
            Data = data;
            Version = version;
        }
    }
}
