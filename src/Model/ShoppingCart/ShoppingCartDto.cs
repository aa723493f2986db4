/*
 * Identifies a customer's cart within a store by two ids, sent as snake_case JSON.
 */
namespace DALDELIO.Model.ShoppingCart
{
    using Newtonsoft.Json;

    public class ShoppingCartDto
    {
        [JsonProperty("customer_id")]
        public int CustomerId { get; set; }

        [JsonProperty("store_id")]
        public int StoreId { get; set; }
    }
}
