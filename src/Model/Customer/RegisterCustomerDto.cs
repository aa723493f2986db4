/*
 * Carries the fields sent to register a customer, serialized to snake_case keys. The address is
 * split into Address, Area and PostalCode, as in AddressDto. Credentials, guest flag, store, role
 * and customer id travel together in one object.
 */
using Newtonsoft.Json;

namespace DALDELIO.Model.Customer
{
    public class RegisterCustomerDto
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
        [JsonProperty("area")]
        public string Area { get; set; }
        [JsonProperty("postal_code")]
        public string PostalCode { get; set; }
        [JsonProperty("email")]
        public string Email { get; set; }
        [JsonProperty("phone_number")]
        public string PhoneNumber { get; set; }
        /// <summary>
        /// The C# name is PassWord, but the key written is "password".
        /// </summary>
        [JsonProperty("password")]
        public string PassWord { get; set; }
        [JsonProperty("store_id")]
        public int StoreId { get; set; }
        /// <summary>
        /// IsGuest stays false unless it is set, since bool defaults to false.
        /// </summary>
        [JsonProperty("is_guest")]
        public bool IsGuest { get; set; }
        /// <summary>
        /// An unset CustomerId serializes as 0, because the int is not nullable.
        /// </summary>
        [JsonProperty("customer_id")]
        public int CustomerId { get; set; }
        [JsonProperty("role_id")]
        public int RoleId { get; set; }
    }
}
