/*
 * Carries one login provider's settings as a plain serializable data object, tagged for Json.NET
 * so that null string properties are left out of the JSON it writes.
 */
using System;
using Newtonsoft.Json;

namespace DalveRio.Pos.Utilities
{
    [Serializable]
    public class SystemLoginProvider
    {
        /// <summary>
        /// An int cannot be null, so NullValueHandling.Ignore never drops this value and it is
        /// always written; the same holds for the enum ProviderType.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int ProviderKey { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ProviderName { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ProviderUrl { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ProviderCallbackUrl { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ProviderUserNameCookieName { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public SSOProviderType ProviderType { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string TenantId { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ClientId { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string PasswordResetLink { get; set; }
    }
}
