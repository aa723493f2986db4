/*
 * Holds the content for layout 3 as two matching groups under one title. Each group has two
 * images, two texts and a product. The constructor forwards both commands to BaseTemplateModel
 * before setting its own defaults.
 */
using System.Windows.Input;
using DALDELIO.Model.Catalog;

namespace DALDELIO.Model.Magazine
{
    public class Template3Model : BaseTemplateModel
    {
        public Template3Model(ICommand moveToWishListCommand, ICommand quantityChangeCommand) :
        base(moveToWishListCommand, quantityChangeCommand)
        {
            // Only SimpleImage2 and SimpleImage4 start as empty strings. The other images, all
            // texts and both products stay null until set.
            this.SimpleImage2 = string.Empty;
            this.SimpleImage4 = string.Empty;
        }

        public string Title { get; set; }

        public string SimpleImage1 { get; set; }
        public string SimpleText1 { get; set; }
        public string SimpleImage2 { get; set; }
        public string SimpleText2 { get; set; }
        public ProductModel Product1 { get; set; }

        public string SimpleImage3 { get; set; }
        public string SimpleText3 { get; set; }
        public string SimpleImage4 { get; set; }
        public string SimpleText4 { get; set; }
        public ProductModel Product2 { get; set; }
    }
}
