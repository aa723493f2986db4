/*
 * Sends the checkout choices for a customer's cart as snake_case JSON: store, billing and shipping
 * addresses, pickup flag, payment method and notes.
 */
namespace DALDELIO.Model.ShoppingCart
{
    using Newtonsoft.Json;

    public class CheckoutCartDto
    {
        [JsonProperty("customer_id")]
        public int CustomerId { get; set; }

        [JsonProperty("store_id")]
        public int StoreId { get; set; }

        [JsonProperty("billing_address_id")]
        public int BillingAddressId { get; set; }

        /// <summary>
        /// Nullable, unlike the billing address id, so the shipping address can be left unset.
        /// </summary>
        [JsonProperty("shipping_address_id")]
        public int? ShippingAddressId { get; set; }

        [JsonProperty("pickup_in_store")]
        public bool PickupInStore { get; set; }

        [JsonProperty("payment_method")]
        public string PaymentMethod { get; set; }

        [JsonProperty("notes")]
        public string Notes { get; set; }
    }
}
