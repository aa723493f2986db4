/*
 * Receives the cart lines plus the total, both as a number and as a preformatted string.
 */
namespace DALDELIO.Model.ShoppingCart
{
    using Newtonsoft.Json;

    public class ShoppingCartOutputDto
    {
        /// <summary>
        /// Stays null when the JSON omits the array.
        /// </summary>
        [JsonProperty("shopping_cart_items")]
        public ShoppingCartProductDto[] ShoppingCartItems { get; set; }

        [JsonProperty("total_value")]
        public double TotalValue { get; set; }

        [JsonProperty("total")]
        public string Total { get; set; }

    }
}
