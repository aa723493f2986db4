using DALDELIO.Infrastructure;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DALDELIO.Area.Catalog.ViewModel;

namespace DALDELIO.Area.Catalog.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CatalogView : BaseContentPage
    {
    }
}
