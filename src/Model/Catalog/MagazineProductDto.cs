/*
 * Holds one product as listed in a magazine, mapped to JSON keys. Prices arrive twice: as display
 * text in Price and OldPrice, and as nullable numbers in PriceValue and OldPriceValue. Either
 * number may be missing independently of its text.
 */
using Newtonsoft.Json;

namespace DALDELIO.Model.Catalog
{
    public class MagazineProductDto
    {
        /// <summary>
        /// Id reads the key "product_id", unlike CategoryDto, whose Id reads "id".
        /// </summary>
        [JsonProperty("product_id")]
        public int Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("sku")]
        public string SKU { get; set; }

        [JsonProperty("gtin")]
        public string Gtin { get; set; }

        [JsonProperty("full_description")]
        public string FullDescription { get; set; }

        [JsonProperty("extra_full_description")]
        public string ExtraFullDescription { get; set; }

        [JsonProperty("price")]
        public string Price { get; set; }

        /// <summary>
        /// PriceValue is null when the key is absent or null, so check HasValue before doing
        /// arithmetic with it.
        /// </summary>
        [JsonProperty("price_value")]
        public double? PriceValue { get; set; }

        [JsonProperty("old_price")]
        public string OldPrice { get; set; }

        [JsonProperty("old_price_value")]
        public double? OldPriceValue { get; set; }

        /// <summary>
        /// GV and PW are kept as strings exactly as received, with no numeric parsing.
        /// </summary>
        [JsonProperty("gv")]
        public string GV { get; set; }

        [JsonProperty("pw")]
        public string PW { get; set; }

        [JsonProperty("product_image_url")]
        public string ImageUrl { get; set; }

        [JsonProperty("product_thumb_image_url")]
        public string ThumbImageUrl { get; set; }

        [JsonProperty("available")]
        public bool Available { get; set; }

        [JsonProperty("position")]
        public int Position { get; set; }
    }
}
