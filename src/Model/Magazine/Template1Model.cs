/*
 * Holds the content for layout 1: a title, two images, two simple texts, a two-line text, a
 * TextBrackets string and one product. The two commands go straight to BaseTemplateModel, and
 * every content property starts null.
 */
using System.Windows.Input;
using DALDELIO.Model.Catalog;

namespace DALDELIO.Model.Magazine
{
    public class Template1Model : BaseTemplateModel
    {
        public Template1Model(ICommand moveToWishListCommand, ICommand quantityChangeCommand) :
        base(moveToWishListCommand, quantityChangeCommand)
        {
        }
        public string Title { get; set; }

        public string SimpleImage1 { get; set; }

        public string TextLines2 { get; set; }

        public string SimpleText1 { get; set; }

        public string TextBrackets { get; set; }

        public string SimpleImage2 { get; set; }

        public string SimpleText2 { get; set; }

        public ProductModel Product { get; set; }
    }
}
