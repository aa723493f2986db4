/*
 * Holds the content for layout 2: a title, three texts, two images and one product, each null
 * until assigned. Its constructor only forwards the wish-list and quantity commands to
 * BaseTemplateModel.
 */
using System.Windows.Input;
using DALDELIO.Model.Catalog;

namespace DALDELIO.Model.Magazine
{
    public class Template2Model : BaseTemplateModel
    {
        public Template2Model(ICommand moveToWishListCommand, ICommand quantityChangeCommand) :
       base(moveToWishListCommand, quantityChangeCommand)
        {
        }
        public string Title { get; set; }

        public string SimpleText1 { get; set; }

        public string SimpleImage1 { get; set; }
        public string SimpleText2 { get; set; }
        public string SimpleImage2 { get; set; }
        public string SimpleText3 { get; set; }
        public ProductModel Product { get; set; }
    }
}
