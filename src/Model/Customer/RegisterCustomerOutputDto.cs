/*
 * Holds a registration reply: the email, a customer GUID kept as text, and the numeric customer
 * and store ids.
 */
using Newtonsoft.Json;

namespace DALDELIO.Model.Customer
{
    public class RegisterCustomerOutputDto
    {
        [JsonProperty("email")]
        public string Email { get; set; }

        [JsonProperty("customer_guid")]
        public string CustomerGuid { get; set; }

        [JsonProperty("customer_id")]
        public int CustomerId { get; set; }

        [JsonProperty("store_id")]
        public int StoreId { get; set; }
    }
}
