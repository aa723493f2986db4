/*
 * Pairs a country identifier with its display title, both as strings.
 */
namespace DALDELIO.Model
{
    public class CountryModel
    {
        public string Id { get; set; }

        public string Title { get; set; }
    }
}
