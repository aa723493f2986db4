/*
 * Chooses which of ten data templates renders a magazine item. It checks the item's own Template1
 * to Template10 members in that order and returns the selector property with the same number. The
 * first non-null member wins, so an item with several members set gets the lowest-numbered
 * template. The ten template properties must be assigned before items are rendered, because an
 * unassigned one makes every matching item get null.
 */
using DALDELIO.Controls;
using DALDELIO.Model.Magazine;
using Xamarin.Forms;
using Xamarin.Essentials;

namespace DALDELIO.Area.Magazine.Templates
{
    public class MagazineTemplateSelector : DataTemplateSelector
    {
        public DataTemplate Template1 { get; set; }
        public DataTemplate Template2 { get; set; }
        public DataTemplate Template3 { get; set; }
        public DataTemplate Template4 { get; set; }
        public DataTemplate Template5 { get; set; }
        public DataTemplate Template6 { get; set; }
        public DataTemplate Template7 { get; set; }
        public DataTemplate Template8 { get; set; }
        public DataTemplate Template9 { get; set; }
        public DataTemplate Template10 { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            // This is a direct cast, so an item of any other type throws InvalidCastException. A
            // null item passes the cast but then throws on the first member access.
            MagazineTemplateModel itemType = (MagazineTemplateModel)item;
            // For example, an item with Template3 and Template7 set fails the first two checks and
            // gets Template3.
            if(itemType.Template1 is not null)
            {
                return Template1;               
            }
            else if (itemType.Template2 is not null)
            {
                return Template2;

            }
            else if (itemType.Template3 is not null)
            {
                return Template3;

            }
            else if (itemType.Template4 is not null)
            {
                return Template4;

            }
            else if (itemType.Template5 is not null)
            {
                return Template5;

            }
            else if (itemType.Template6 is not null)
            {
                return Template6;

            }
            else if (itemType.Template7 is not null)
            {
                return Template7;

            }
            else if (itemType.Template8 is not null)
            {
                return Template8;

            }
            else if (itemType.Template9 is not null)
            {
                return Template9;

            }
            else if (itemType.Template10 is not null)
            {
                return Template10;

            }
            else
            {
                // An item with all ten members null gets no template at all.
                return null;
            }
            
        }
    }


}
