/*
 * Wraps a response payload with a version string, a has_changes flag and an optional message, each
 * mapped to a snake_case JSON name.
 */
using Newtonsoft.Json;

namespace BrariTia.Model.Api.Version
{
    /// <summary>
    /// Wrapper for API responses that include version information
    /// </summary>
    public class VersionedResponse<T>
    {
        [JsonProperty("version")]
        public string Version { get; set; }

        [JsonProperty("has_changes")]
        public bool HasChanges { get; set; }

        [JsonProperty("data")]
        public T Data { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }

        public VersionedResponse()
        {
        }

        /// <summary>
        /// Builds a response with no payload, so Data stays default(T), which is null for reference
        /// types.
        /// </summary>
        public VersionedResponse(string version, bool hasChanges, string message = null)
        {
            Version = version;
            HasChanges = hasChanges;
            Message = message;
        }

        /// <summary>
        /// Sets the payload but leaves Message null.
        /// </summary>
        public VersionedResponse(string version, bool hasChanges, T data)
        {
            Version = version;
            HasChanges = hasChanges;
            Data = data;
        }
    }
}
