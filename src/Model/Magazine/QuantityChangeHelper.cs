/*
 * Pairs an item Id with a Quantity and has no logic of its own.
 */
namespace DALDELIO.Model.Magazine
{
    public class QuantityChangeHelper
    {
        public int Id { get; set; }

        public int Quantity { get; set; }
    }
}
