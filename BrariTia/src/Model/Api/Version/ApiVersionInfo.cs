/*
 * Describes one endpoint's current version and when it was last updated, mapped to snake_case JSON
 * names through Newtonsoft.Json attributes.
 */
using Newtonsoft.Json;

namespace BrariTia.Model.Api.Version
{
    /// <summary>
    /// Represents version metadata for an API endpoint
    /// </summary>
    public class ApiVersionInfo
    {
        [JsonProperty("endpoint")]
        public string Endpoint { get; set; }

        [JsonProperty("current_version")]
        public string CurrentVersion { get; set; }

        [JsonProperty("last_updated")]
        public long LastUpdated { get; set; } // Unix timestamp

        public ApiVersionInfo()
        {
        }

        public ApiVersionInfo(string endpoint, string currentVersion)
        {
            Endpoint = endpoint;
            CurrentVersion = currentVersion;
            // Stores whole seconds since the Unix epoch in UTC; the parameterless constructor
            // leaves LastUpdated at 0.
            LastUpdated = System.DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        }
    }
}
