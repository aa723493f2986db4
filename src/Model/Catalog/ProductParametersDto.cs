/*
 * Query parameters for a product list request, serialized to snake_case JSON keys. The constructor
 * defaults to the first page of 50 items with SnapOffers off.
 */
using Newtonsoft.Json;

namespace DALDELIO.Model.Catalog
{
    public class ProductParametersDto
    {
        public ProductParametersDto()
        {
            PageIndex = 0;
            PageSize = 50;
            SnapOffers = false;
        }
        [JsonProperty("page_size")]
        public int PageSize { get; set; }

        [JsonProperty("page_index")]
        public int PageIndex { get; set; }

        /// <summary>
        /// The property is nullable, so leaving it unset sends null instead of a category id.
        /// </summary>
        [JsonProperty("category_id")]
        public int? CategoryId { get; set; }

        [JsonProperty("store_id")]
        public int StoreId { get; set; }

        [JsonProperty("snap_offers")]
        public bool SnapOffers { get; set; }
        [JsonProperty("keywords")]
        public string Keywords { get; set; }

        [JsonProperty("customer_id")]
        public int CustomerId { get; set; }
    }
}
