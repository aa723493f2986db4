/*
 * Code-behind for a page whose layout comes from compiled XAML.
 */
using DALDELIO.Infrastructure;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DALDELIO.Area.Catalog.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SearchProdutsView : BaseContentPage
    {
        public SearchProdutsView() : base(true)
        {
            // Creates the controls declared in the matching XAML; without this call the page shows
            // nothing.
            InitializeComponent();
        }
    }
}
