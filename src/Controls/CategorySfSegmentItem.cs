/*
 * A Syncfusion segment item that also carries a catalog category object.
 */
using DALDELIO.Model.Catalog;
using Syncfusion.XForms.Buttons;
using Xamarin.Forms.Xaml;

namespace DALDELIO.Controls
{
    public class CategorySfSegmentItem : SfSegmentItem
    {
        public CategoryDto category { get; set; }
    }
}
