/*
 * Holds the content for layout 6: a title, two texts, an image, a product and an image-text block.
 * The block is stored as three flat strings with the suffixes _Text, _Image and _BackgroundColor,
 * matching ImageTextComponent's fields. The constructor only forwards the commands to
 * BaseTemplateModel.
 */
using System.Windows.Input;
using DALDELIO.Model.Catalog;

namespace DALDELIO.Model.Magazine
{
    public class Template6Model : BaseTemplateModel
    {
        public Template6Model(ICommand moveToWishListCommand, ICommand quantityChangeCommand) :
       base(moveToWishListCommand, quantityChangeCommand)
        {
        }
        public string Title { get; set; }
        public string SimpleText1 { get; set; }

        public string ImageText1_Text { get; set; }
        public string ImageText1_Image { get; set; }
        public string ImageText1_BackgroundColor { get; set; }

        public string SimpleImage1 { get; set; }

        public string SimpleText2 { get; set; }

        public ProductModel Product { get; set; }
    }
}
