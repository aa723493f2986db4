/*
 * Holds one customer address for JSON exchange. CustomerId ties it to a customer, AddressId
 * identifies it, and BillingAddress marks it as the billing address.
 */
using Newtonsoft.Json;

namespace DALDELIO.Model.Customer
{
    public class AddressDto
    {
        [JsonProperty("first_name")]
        public string FirstName { get; set; }

        [JsonProperty("last_name")]
        public string LastName { get; set; }

        [JsonProperty("address")]
        public string Address { get; set; }

        [JsonProperty("area")]
        public string Area { get; set; }

        [JsonProperty("postal_code")]
        public string PostalCode { get; set; }

        [JsonProperty("customer_id")]
        public int CustomerId { get; set; }

        [JsonProperty("address_id")]
        public int AddressId { get; set; }

        [JsonProperty("billing_address")]
        public bool BillingAddress { get; set; }

        /// <summary>
        /// The description is computed and JsonIgnore keeps it out of the JSON. "Main St" with Area
        /// "North" gives "Main St, North", and an empty Area gives "Main St".
        /// </summary>
        [JsonIgnore]
        public string AddressDescription => Address + (string.IsNullOrEmpty(this.Area) ? "" : ", " + this.Area);
    }
}
