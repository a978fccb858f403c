/*
 * Token pair mapped to and from JSON under the short keys "access" and "refresh".
 */
using Newtonsoft.Json;

namespace RorWebInterface
{
    public class Token
    {
        [JsonProperty(PropertyName = "access")]
        public string AccessToken { get; set; }

        [JsonProperty(PropertyName = "refresh")]
        public string RefreshToken { get; set; }
    }
}
