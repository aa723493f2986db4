/*
 * Requests a product quantity for a customer's cart in a given store, serialized with snake_case
 * JSON names.
 */
namespace DALDELIO.Model.ShoppingCart
{
    using Newtonsoft.Json;

    public class ProductCartDto
    {
        [JsonProperty("product_id")]
        public int ProductId { get; set; }

        /// <summary>
        /// Sent as given; no range check is made here.
        /// </summary>
        [JsonProperty("quantity")]
        public int Quantity { get; set; }

        [JsonProperty("store_id")]
        public int StoreId { get; set; }

        [JsonProperty("customer_id")]
        public int CustomerId { get; set; }
    }
}
