/*
 * Holds the content for layout 9: a title, two images, a simple text, a one-line TextLines1 and
 * one product. Its constructor forwards both commands to BaseTemplateModel unchanged.
 */
using System.Windows.Input;
using DALDELIO.Model.Catalog;

namespace DALDELIO.Model.Magazine
{
    public class Template9Model : BaseTemplateModel
    {
        public Template9Model(ICommand moveToWishListCommand, ICommand quantityChangeCommand) :
       base(moveToWishListCommand, quantityChangeCommand)
        {
        }
        public string Title { get; set; }

        public string SimpleImage1 { get; set; }

        public string SimpleText1 { get; set; }

        public string SimpleImage2 { get; set; }

        public string TextLines1 { get; set; }

        public ProductModel Product { get; set; }
    }
}
