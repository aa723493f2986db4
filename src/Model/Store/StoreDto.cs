/*
 * Pairs a store's numeric id with its name.
 */
namespace DALDELIO.Model.Store
{
    using DALDELIO.Model.ShoppingCart;

    public class StoreDto
    {
        public int id { get; set; }

        public string name { get; set; }
    }
}
