using Newtonsoft.Json;

namespace CYRETIX.Sequoia.Common.Http.Client
{
    /// <summary>
    /// The token response of the authority's /connect/token endpoint (OAuth2 client credentials grant)
    /// </summary>
    public class AuthResponse
    {
        [JsonProperty("access_token")]
        public string AccessToken { get; set; }

        [JsonProperty("token_type")]
        public string TokenType { get; set; }

        [JsonProperty("expires_in")]
        public int ExpiresInSeconds { get; set; }
    }
}
