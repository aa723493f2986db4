/*
 * Holds the content for layout 7, which has the same shape as Template6Model except that its
 * image-text block uses the ImageText4 prefix. The constructor only forwards the wish-list and
 * quantity commands to BaseTemplateModel.
 */
using System.Windows.Input;
using DALDELIO.Model.Catalog;

namespace DALDELIO.Model.Magazine
{
    public class Template7Model : BaseTemplateModel
    {
        public Template7Model(ICommand moveToWishListCommand, ICommand quantityChangeCommand) :
       base(moveToWishListCommand, quantityChangeCommand)
        {
        }

        public string Title { get; set; }
        public string SimpleText1 { get; set; }

        public string ImageText4_Text { get; set; }
        public string ImageText4_Image { get; set; }
        public string ImageText4_BackgroundColor { get; set; }

        public string SimpleImage1 { get; set; }

        public string SimpleText2 { get; set; }

        public ProductModel Product { get; set; }
    }
}
