/*
 * Holds one named string resource belonging to a store.
 */
namespace DALDELIO.Model.Store
{
    public class StoreStringResourceDto
    {
        public StoreStringResourceDto()
        {
            // Defaults the value to empty so a resource never given one reads as empty rather than
            // null.
            this.resource_value = string.Empty;
        }
        public int id { get; set; }

        public string resource_name { get; set; }

        public string resource_value { get; set; }

        public int store_id { get; set; }
    }
}
