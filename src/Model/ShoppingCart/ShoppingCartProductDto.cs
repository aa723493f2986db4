/*
 * Describes one cart line read from JSON, with each price given twice: as a display string and as
 * a numeric value.
 */
namespace DALDELIO.Model.ShoppingCart
{
    using Newtonsoft.Json;

    public class ShoppingCartProductDto
    {
        [JsonProperty("id")]
        public int Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("sku")]
        public string SKU { get; set; }

        [JsonProperty("price")]
        public string Price { get; set; }

        /// <summary>
        /// Numeric counterpart of Price; use it for arithmetic instead of parsing the string.
        /// </summary>
        [JsonProperty("price_value")]
        public double PriceValue { get; set; }

        [JsonProperty("old_price")]
        public string OldPrice { get; set; }
        
        /// <summary>
        /// Numeric counterpart of OldPrice, kept separately from the display string.
        /// </summary>
        [JsonProperty("old_price_value")]
        public double OldPriceValue { get; set; }

        [JsonProperty("image_url")]
        public string ImageUrl { get; set; }

        [JsonProperty("thumb_image_url")]
        public string ThumbImageUrl { get; set; }

        [JsonProperty("quantity")]
        public int Quantity { get; set; }

        /// <summary>
        /// Maps the "pw" field, kept as a string.
        /// </summary>
        [JsonProperty("pw")]
        public string PW { get; set; }
    }
}
