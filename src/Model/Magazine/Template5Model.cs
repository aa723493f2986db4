/*
 * Holds the content for layout 5: a title and a first text, then three products. Images 1–2 and
 * text 2 are declared before Product1, image 3 and text 3 before Product2, and images 4–5 and text
 * 4 before Product3. It is the only template MagazineTemplateModel.BKColor checks.
 */
using System.Windows.Input;
using DALDELIO.Model.Catalog;

namespace DALDELIO.Model.Magazine
{
    public class Template5Model : BaseTemplateModel
    {
        /// <summary>
        /// Only forwards the commands, so all content starts null.
        /// </summary>
        public Template5Model(ICommand moveToWishListCommand, ICommand quantityChangeCommand) :
       base(moveToWishListCommand, quantityChangeCommand)
        {
        }
        public string Title { get; set; }

        public string SimpleText1 { get; set; }

        public string SimpleImage1 { get; set; }

        public string SimpleImage2 { get; set; }

        public string SimpleText2 { get; set; }

        public ProductModel Product1 { get; set; }

        public string SimpleImage3 { get; set; }

        public string SimpleText3 { get; set; }

        public ProductModel Product2 { get; set; }

        public string SimpleImage4 { get; set; }

        public string SimpleImage5 { get; set; }

        public string SimpleText4 { get; set; }

        public ProductModel Product3 { get; set; }
    }
}
