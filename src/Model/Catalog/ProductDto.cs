/*
 * Holds one catalog product as read from JSON by Newtonsoft.Json, with each property bound to its
 * snake_case key through JsonProperty. Prices come in pairs: a display string (Price, OldPrice)
 * and a nullable number (PriceValue, OldPriceValue). ProductModel copies this object and derives
 * its old-price visibility and discount ribbon from the numbers. Keys absent from the JSON leave
 * properties at their defaults: null for strings and nullable types, false for the bools and 0 for
 * Id.
 */
using Newtonsoft.Json;
using System;

namespace DALDELIO.Model.Catalog
{
    public class ProductDto
    {
        [JsonProperty("id")]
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

        [JsonProperty("price_value")]
        public double? PriceValue { get; set; }

        [JsonProperty("old_price")]
        public string OldPrice { get; set; }

        /// <summary>
        /// A null or zero value makes ProductModel hide both the old price and the discount ribbon,
        /// while any positive value shows the old price.
        /// </summary>
        [JsonProperty("old_price_value")]
        public double? OldPriceValue { get; set; }

        [JsonProperty("gv")]
        public string GV { get; set; }

        [JsonProperty("pw")]
        public string PW { get; set; }

        [JsonProperty("image_url")]
        public string ImageUrl { get; set; }

        [JsonProperty("thumb_image_url")]
        public string ThumbImageUrl { get; set; }

        #region Product number

        [JsonProperty("snap_offer_short_description")]
        public string SnapOfferShortDescription { get; set; }

        [JsonProperty("snap_offer_grid_image_url")]
        public string SnapOfferGridImageUrl { get; set; }

        [JsonProperty("snap_offer_thumb_grid_image_url")]
        public string SnapOfferThumbGridImageUrl { get; set; }

        [JsonProperty("snap_offer_detail_image_url")]
        public string SnapOfferDetailImageUrl { get; set; }

        [JsonProperty("snap_offer_detail_thumb_image_url")]
        public string SnapOfferDetailThumbImageUrl { get; set; }

        [JsonProperty("snap_offer_title")]
        public string SnapOfferTitle { get; set; }

        [JsonProperty("snap_offer_sub_title")]
        public string SnapOfferSubTitle { get; set; }

        [JsonProperty("snap_offer_button_name")]
        public string SnapOfferButtonName { get; set; }

        [JsonProperty("snap_offer_hex_color")]
        public string SnapOfferHexColor { get; set; }


        /// <summary>
        /// This is a non-nullable bool, so a missing key reads as false.
        /// </summary>
        [JsonProperty("snap_offer_show_on_dashboard")]
        public bool SnapOfferShowOnDashboard { get; set; }


        [JsonProperty("snap_offer_ribbon_text")]
        public string SnapOfferRibbonText { get; set; }

        /// <summary>
        /// The property is nullable, so offers without an end date deserialize to null.
        /// </summary>
        [JsonProperty("snap_offer_end_date")]
        public DateTime? SnapOfferEndDate { get; set; }


        [JsonProperty("available")]
        public bool Available { get; set; }

        #endregion
    }

}
