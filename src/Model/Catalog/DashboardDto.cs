/*
 * Carries dashboard settings mapped to JSON. These are one category id, a full-size and a
 * thumbnail image URL for each of several dashboard sections, and a flag for pickup in store. Each
 * image pair follows the key pattern "…_image_url" and "…_thumb_image_url".
 */
using Newtonsoft.Json;

namespace DALDELIO.Model.Catalog
{
    public class DashboardDto
    {
        /// <summary>
        /// The JsonProperty attribute, not the C# name, fixes the key. ABOCategoryId differs from
        /// "abo_category_id" in casing only, and this is harmless.
        /// </summary>
        [JsonProperty("abo_category_id")]
        public int ABOCategoryId { get; set; }

        /// <summary>
        /// The image properties leave "Url" out of their C# names even though their keys end in
        /// "_url".
        /// </summary>
        [JsonProperty("lrworld_image_url")]
        public string LrWorldImage { get; set; }

        [JsonProperty("lrworld_thumb_image_url")]
        public string LrWorldImageThumb { get; set; }

        [JsonProperty("abo_image_url")]
        public string ABOImage { get; set; }

        [JsonProperty("abo_thumb_image_url")]
        public string ABOImageThumb { get; set; }

        [JsonProperty("collection_image_url")]
        public string CollectionImage { get; set; }

        [JsonProperty("collection_thumb_image_url")]
        public string CollectionImageThumb { get; set; }

        [JsonProperty("snapoffer_image_url")]
        public string SnapofferImage { get; set; }

        [JsonProperty("snapoffer_thumb_image_url")]
        public string SnapofferImageThumb { get; set; }

        [JsonProperty("abo_before_products_image_url")]
        public string AboBeforeProductsImage { get; set; }

        [JsonProperty("abo_before_products_thumb_image_url")]
        public string AboBeforeProductsImageThumb { get; set; }        

        [JsonProperty("enable_pickup_in_store")]
        public bool EnablePickupInStore { get; set; }
    }
}
