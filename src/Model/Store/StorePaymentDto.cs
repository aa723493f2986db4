/*
 * Describes one payment option with its id, name, description and owning store id.
 */
namespace DALDELIO.Model.Store
{
    public class StorePaymentDto
    {
        public int id { get; set; }

        public string name { get; set; }

        public string description { get; set; }

        public int store_id { get; set; }
    }
}
