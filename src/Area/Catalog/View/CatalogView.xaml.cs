/*
 * Code-behind for a catalog page whose two selection handlers keep each CatalogCategoryItem's
 * IsSelected flag in step with the selection events raised by its Syncfusion list views.
 */
using System.Linq;
using DALDELIO.Infrastructure;
using DALDELIO.Model.Catalog;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DALDELIO.Area.Catalog.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CatalogView : BaseContentPage
    {
        public CatalogView()
            : base(true)
        {
            // Builds the XAML-declared controls, which is also where the selection handlers below
            // get attached.
            InitializeComponent();
        }

        /// <summary>
        /// Only the first added and first removed item are handled, so in a multi-item change the
        /// rest keep their old flag.
        /// </summary>
        private void Categories_SelectionChanged(object sender, Syncfusion.ListView.XForms.ItemSelectionChangedEventArgs e)
        {
            // The FirstOrDefault check skips empty lists and a null first entry; the cast below
            // throws if the item isn't a CatalogCategoryItem.
            if (e.AddedItems != null && e.AddedItems.FirstOrDefault() != null)
            {
                var selectedObject = (CatalogCategoryItem)e.AddedItems.First();
                selectedObject.IsSelected = true;
            }
            // Checked independently of the added branch, so one switch from item A to B sets B
            // true and A false.
            if (e.RemovedItems != null && e.RemovedItems.FirstOrDefault() != null)
            {
                var unselectedObject = (CatalogCategoryItem)e.RemovedItems.First();
                unselectedObject.IsSelected = false;
            }
        }

        /// <summary>
        /// Same flag handling as the category handler, applied to the subcategory list.
        /// </summary>
        private void SubCategories_SelectionChanged(object sender, ItemSelectionChangedEventArgs e)
        {
            if (e.AddedItems != null && e.AddedItems.FirstOrDefault() != null)
            {
                var selectedObject = (CatalogCategoryItem)e.AddedItems.First();
                selectedObject.IsSelected = true;
            }
            if (e.RemovedItems != null && e.RemovedItems.FirstOrDefault() != null)
            {
                var unselectedObject = (CatalogCategoryItem)e.RemovedItems.First();
                unselectedObject.IsSelected = false;
            }
        }
    }
}
