/*
 * Holds the content for layout 8. Its image-text block keeps only text and image, with no
 * background color string, alongside a title, two images, a text and a product. The constructor
 * only forwards both commands.
 */
using System.Windows.Input;
using DALDELIO.Model.Catalog;

namespace DALDELIO.Model.Magazine
{
    public class Template8Model : BaseTemplateModel
    {
        public Template8Model(ICommand moveToWishListCommand, ICommand quantityChangeCommand) :
       base(moveToWishListCommand, quantityChangeCommand)
        {
        }

        public string Title { get; set; }

        public string ImageText5_Text { get; set; }
        public string ImageText5_Image { get; set; }

        public string SimpleImage1 { get; set; }

        public string SimpleText1 { get; set; }

        public string SimpleImage2 { get; set; }

        public ProductModel Product { get; set; }
    }
}
