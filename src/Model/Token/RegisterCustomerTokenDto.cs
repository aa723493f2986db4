/*
 * Sends a token string with the device platform and customer id as snake_case JSON fields.
 */
namespace DALDELIO.Model.Token
{
    using Newtonsoft.Json;

    public class RegisterCustomerTokenDto
    {
        [JsonProperty("token")]
        public string Token { get; set; }

        [JsonProperty("device_platform")]
        public string Platform { get; set; }

        [JsonProperty("customer_id")]
        public int CustomerId { get; set; }
    }
}
