/*
 * Groups a store's id and name with its arrays of payment options and string resources.
 */
namespace DALDELIO.Model.Store
{
    public class StoreInfoDto
    {
        public int id { get; set; }

        public string name { get; set; }

        public StorePaymentDto[] store_payments { get; set; }

        public StoreStringResourceDto[] store_string_resources { get; set; }
    }
}
