/*
 * Carries the editable customer fields for an update, keyed by CustomerId. It repeats
 * CustomerDto's name, partner code, id number, address, phone and role fields. It leaves out email
 * and store id, so an update never sends them.
 */
using Newtonsoft.Json;

namespace DALDELIO.Model.Customer
{
    public class UpdateCustomerDto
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

        [JsonProperty("phone_number")]
        public string PhoneNumber { get; set; }

        [JsonProperty("customer_id")]
        public int CustomerId { get; set; }

        [JsonProperty("role_id")]
        public int RoleId { get; set; }
    }
}
