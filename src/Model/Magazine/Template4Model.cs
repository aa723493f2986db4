/*
 * Holds the content for layout 4: a title, four texts, three images and two products. The
 * properties are declared as two runs, each ending in a product. The constructor only forwards
 * both commands to BaseTemplateModel, so every property starts null.
 */
using System.Windows.Input;
using DALDELIO.Model.Catalog;

namespace DALDELIO.Model.Magazine
{
    public class Template4Model : BaseTemplateModel
    {
        public Template4Model(ICommand moveToWishListCommand, ICommand quantityChangeCommand) :
       base(moveToWishListCommand, quantityChangeCommand)
        {
        }

        public string Title { get; set; }

        public string SimpleText1 { get; set; }

        public string SimpleImage1 { get; set; }
        public string SimpleText2 { get; set; }
        public string SimpleImage2 { get; set; }
        public string SimpleText3 { get; set; }
        public ProductModel Product1 { get; set; }

        public string SimpleImage3 { get; set; }
        public string SimpleText4 { get; set; }
        public ProductModel Product2 { get; set; }
    }
}
