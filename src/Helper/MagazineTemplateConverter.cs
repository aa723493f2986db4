/*
 * Declares an empty class with only a default constructor and no behaviour.
 */
namespace DALDELIO.Helper
{
    public class MagazineTemplateConverter
    {
        public MagazineTemplateConverter()
        {
        }
    }
}
