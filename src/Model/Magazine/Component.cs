/*
 * Represents one magazine component read from JSON and turns it into the object a page shows.
 * ComponentId selects the kind. ConvertToObject maps ids 1, 2 and 8–11 to the Value text and id 3
 * to ImageUrl. Id 4 becomes a ProductModel built from the product fields, and ids 5, 6, 7, 12 and
 * 13 become an ImageTextComponent. Any other id gives an empty string. GetIsComponentVisible uses
 * the same id groups to decide whether a component has the data its kind needs.
 */
using DALDELIO.Extensions;
using DALDELIO.Model.Catalog;
using DALDELIO.Model.ShoppingCart;
using Newtonsoft.Json;

namespace DALDELIO.Model.Magazine
{
    public class Component
    {
        [JsonProperty("id")]
        public int Id { get; set; }

        [JsonProperty("component_id")]
        public int ComponentId { get; set; }

        /// <summary>
        /// The cast does no range check, so an id with no matching ComponentEnum member still
        /// yields a value. JsonIgnore keeps it out of serialization.
        /// </summary>
        [JsonIgnore]
        public ComponentEnum ComponentIdEnum { 
            get {
                return (ComponentEnum)this.ComponentId;
            }
        }

        [JsonProperty("image_url")]
        public string ImageUrl { get; set; }

        [JsonProperty("thumb_image_url")]
        public string ThumbImageUrl { get; set; }

        [JsonProperty("value")]
        public string Value { get; set; }

        [JsonProperty("product_id")]
        public int ProductId { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("sku")]
        public string SKU { get; set; }

        [JsonProperty("gtin")]
        public string Gtin { get; set; }

        [JsonProperty("short_description")]
        public string ShortDescription { get; set; }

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

        [JsonProperty("old_price_value")]
        public double? OldPriceValue { get; set; }

        [JsonProperty("gv")]
        public string GV { get; set; }

        [JsonProperty("pw")]
        public string PW { get; set; }

        [JsonProperty("product_image_url")]
        public string ProductImageUrl { get; set; }

        [JsonProperty("product_thumb_image_url")]
        public string ProductThumbImageUrl { get; set; }

        [JsonProperty("position")]
        public int Position { get; set; }

        /// <summary>
        /// The result is typed object, so callers must test the runtime type. Text, image and
        /// unknown ids give a string, id 4 gives a ProductModel, and ids 5–7, 12 and 13 give an
        /// ImageTextComponent. wishListCart is used only for id 4.
        /// </summary>
        public object ConvertToObject(ShoppingCartOutputDto wishListCart)
        {
            if (this.ComponentId == 1 || this.ComponentId == 2
                || this.ComponentId == 8 || this.ComponentId == 9 || this.ComponentId == 10 || this.ComponentId == 11)
            {
                // A null or empty Value comes back as "", so these ids never return null.
                if (!string.IsNullOrEmpty(this.Value))
                {
                    return this.Value;
                }
                return "";
            }
            else if (this.ComponentId == 3)
            {
                if (!string.IsNullOrEmpty(this.ImageUrl))
                {
                    return this.ImageUrl;
                }
                return "";
            }
            else if (this.ComponentId == 4)
            {
                // The component's fields are copied onto a fresh ProductDto first. Id and the two
                // image URLs are then set from ProductId, ProductImageUrl and
                // ProductThumbImageUrl. These assignments come after the copy so they override it,
                // because Component's own Id, ImageUrl and ThumbImageUrl describe the component,
                // not the product.
                var productModel = new ProductDto();
                this.CopyProperties(productModel);
                productModel.Id = this.ProductId;
                productModel.ImageUrl = this.ProductImageUrl;
                productModel.ThumbImageUrl = this.ProductThumbImageUrl;

                return new ProductModel(productModel, wishListCart);
            }
            else if (this.ComponentId == 5)
            {
                // Ids 5, 6 and 7 build identical objects with background "#cde3a1". A null Value
                // or ImageUrl becomes "".
                return new ImageTextComponent()
                {
                    Text = string.IsNullOrEmpty(this.Value) ? "" : this.Value,
                    Image = string.IsNullOrEmpty(this.ImageUrl) ? "" : this.ImageUrl,
                    BackgroundColor = "#cde3a1",
                };
            }
            else if (this.ComponentId == 6)
            {
                return new ImageTextComponent()
                {
                    Text = string.IsNullOrEmpty(this.Value) ? "" : this.Value,
                    Image = string.IsNullOrEmpty(this.ImageUrl) ? "" : this.ImageUrl,
                    BackgroundColor = "#cde3a1",
                };
            }
            else if (this.ComponentId == 7)
            {
                return new ImageTextComponent()
                {
                    Text = string.IsNullOrEmpty(this.Value) ? "" : this.Value,
                    Image = string.IsNullOrEmpty(this.ImageUrl) ? "" : this.ImageUrl,
                    BackgroundColor = "#cde3a1",
                };
            }
            else if (this.ComponentId == 12)
            {
                // Id 12 differs from 5–7 only in its white background.
                return new ImageTextComponent()
                {
                    Text = string.IsNullOrEmpty(this.Value) ? "" : this.Value,
                    Image = string.IsNullOrEmpty(this.ImageUrl) ? "" : this.ImageUrl,
                    BackgroundColor = "#ffffff",
                };
            }
            else if (this.ComponentId == 13)
            {
                // Id 13 sets no BackgroundColor, so it stays null, unlike 5, 6, 7 and 12.
                return new ImageTextComponent()
                {
                    Text = string.IsNullOrEmpty(this.Value) ? "" : this.Value,
                    Image = string.IsNullOrEmpty(this.ImageUrl) ? "" : this.ImageUrl,
                };
            }

            // Reached by every id not listed above, including 0.
            return "";
        }

        /// <summary>
        /// Exposes GetIsComponentVisible as a property so views can bind to it. JsonIgnore keeps it
        /// out of serialization.
        /// </summary>
        [JsonIgnore]
        public bool IsComponentVisible { 
            get {
                return this.GetIsComponentVisible();
            }
        }

        /// <summary>
        /// Text ids need a non-empty Value. Id 3 and ids 5, 6, 7 and 12 need an ImageUrl. Id 4
        /// needs a nonzero ProductId.
        /// </summary>
        public bool GetIsComponentVisible()
        {
            if (this.ComponentId == 1 || this.ComponentId == 2
                || this.ComponentId == 8 || this.ComponentId == 9 || this.ComponentId == 10 || this.ComponentId == 11)
            {
                return !string.IsNullOrEmpty(this.Value);
            }
            else if (this.ComponentId == 3)
            {
                return !string.IsNullOrEmpty(this.ImageUrl);
            }
            else if (this.ComponentId == 4)
            {
                return this.ProductId != 0;
            }
            else if (this.ComponentId == 5 || this.ComponentId == 6
                || this.ComponentId == 7 || this.ComponentId == 12 )
            {
                return !string.IsNullOrEmpty(this.ImageUrl);
            }

            // Every other id counts as visible. This includes 13, whose image and text may both be
            // empty, and unknown ids, which ConvertToObject turns into "".
            return true;
        }
    }
}
