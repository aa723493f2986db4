/*
 * Holds a customer profile as JSON: names, partner code, id number, a single address string,
 * email, phone, and numeric store and role ids. It carries no password, area or postal code.
 */
using Newtonsoft.Json;

namespace DALDELIO.Model.Customer
{
    public class CustomerDto
    {
        [JsonProperty("first_name")]
        public string FirstName { get; set; }

        [JsonProperty("last_name")]
        public string LastName { get; set; }

        [JsonProperty("partner_code")]
        public string PartnerCode { get; set; }

        [JsonProperty("id_number")]
        public string IdNumber { get; set; }

        [JsonProperty("address")]
        public string Address { get; set; }

        [JsonProperty("email")]
        public string Email { get; set; }

        [JsonProperty("phone_number")]
        public string PhoneNumber { get; set; }

        [JsonProperty("store_id")]
        public int StoreId { get; set; }

        [JsonProperty("role_id")]
        public int RoleId { get; set; }
    }
}
