/*
 * Maps a token response from JSON: the access token with its type and lifetime, an error
 * description, and the customer's ids, guest and admin flags, expiry date and login date.
 */
namespace DALDELIO.Model.Token
{
    using Newtonsoft.Json;
    using System;

    public class AccountToken
    {
        [JsonProperty("access_token")]
        public string AccessToken { get; set; }

        [JsonProperty("token_type")]
        public string TokenType { get; set; }

        /// <summary>
        /// A plain count stored beside the separate ExpiresOnDate; nothing here keeps the two in
        /// step.
        /// </summary>
        [JsonProperty("expires_in")]
        public int ExpiresIn { get; set; }

        [JsonProperty("error_description")]
        public string error_description { get; set; }

        [JsonProperty("customer_id")]
        public int CustomerId { get; set; }

        [JsonProperty("customer_guid")]
        public Guid CustomerGuid { get; set; }

        [JsonProperty("is_guest")]
        public bool IsGuest { get; set; }

        [JsonProperty("expires_in_date")]
        public DateTime ExpiresOnDate { get; set; }

        [JsonProperty("is_admin")]
        public bool IsAdmin { get; set; }

        /// <summary>
        /// Nullable, so a missing or null logindate stays null instead of becoming
        /// DateTime.MinValue.
        /// </summary>
        [JsonProperty("logindate")]
        public DateTime? LoginDate { get; set; }
    }
}
