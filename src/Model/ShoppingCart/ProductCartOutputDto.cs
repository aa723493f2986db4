/*
 * Reads a single total_cart_items count from a JSON response.
 */
namespace DALDELIO.Model.ShoppingCart
{
    using Newtonsoft.Json;

    public class ProductCartOutputDto
    {
        [JsonProperty("total_cart_items")]
        public int TotalCartItems { get; set; }
    }
}
