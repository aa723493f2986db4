using DALDELIO.Area.Catalog.ViewModel;
using DALDELIO.Infrastructure;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DALDELIO.Area.Catalog.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CatalogView : BaseContentPage
    {
        public CatalogView()
        {
            InitializeComponent();
            // Subscribed once per page instance, so the handler runs every time the page appears.
            Appearing += ProductView_Appearing;
        }

        void OnNavigatedFrom(object sender, Xamarin.Forms.ViewSwitchedEventArgs e)
        {
            // Assumes the sender is a ViewCell whose View is a BoxView; any other sender or
            // content throws InvalidCastException.
            ViewCell viewCell =
             (ViewCell)sender;
            Console.WriteLine(string.Format("ViewCell.View '{0}' was switched to the inactive state.",
                          ((BoxView)viewCell.View).Color));
        }

        void ProductView_Appearing(object sender, EventArgs e)
        {
        }
    }
}
