/*
 * Holds the content for layout 10: a title, two images, a simple text, a three-line text and one
 * product. The constructor passes both commands unchanged to BaseTemplateModel. All content
 * properties start null until assigned.
 */
using System.Windows.Input;
using DALDELIO.Model.Catalog;

namespace DALDELIO.Model.Magazine
{
    public class Template10Model : BaseTemplateModel
    {
        public Template10Model(ICommand moveToWishListCommand, ICommand quantityChangeCommand) :
        base(moveToWishListCommand, quantityChangeCommand)
        {
        }
        public string Title { get; set; }

        public string SimpleImage1 { get; set; }

        public string SimpleText1 { get; set; }

        public string TextLines3 { get; set; }

        public string SimpleImage2 { get; set; }

        public ProductModel Product { get; set; }
    
    }
}
