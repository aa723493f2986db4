/*
 * Describes one catalog category, with each property mapped to a snake_case JSON key by
 * Newtonsoft.Json. SubCategories holds further CategoryDto objects, so a whole category tree can
 * travel as one object graph.
 */
using Newtonsoft.Json;

namespace DALDELIO.Model.Catalog
{
    public class CategoryDto
    {
        [JsonProperty("id")]
        public int Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("se_name")]
        public string SeName { get; set; }

        /// <summary>
        /// Because the count is nullable, a missing or null count stays distinct from zero.
        /// </summary>
        [JsonProperty("number_of_products")]
        public int? NumberOfProducts { get; set; }

        [JsonProperty("include_in_top_menu")]
        public bool IncludeInTopMenu { get; set; }

        [JsonProperty("have_sub_categories")]
        public bool HaveSubCategories { get; set; }

        [JsonProperty("image_url")]
        public string ImageUrl { get; set; }

        [JsonProperty("thumb_image_url")]
        public string ThumbImageUrl { get; set; }

        [JsonProperty("category_type")]
        public string CategoryType { get; set; }

        [JsonProperty("sub_categories")]
        public CategoryDto[] SubCategories { get; set; }
    }
}
