/*
 * Holds an offer's numeric id, button label and description text.
 */
namespace DALDELIO.Model
{
    public class SnapOffers
    {
        public long Id { get; set; }

        public string ButtonLabel { get; set; }

        public string Description { get; set; }
    }
}
