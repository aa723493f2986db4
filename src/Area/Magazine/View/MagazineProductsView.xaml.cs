/*
 * Code-behind for a XAML page compiled at build time; it derives from BaseContentPage and only
 * builds its layout when constructed.
 */
using Autofac;
using DALDELIO.Area.Magazine.ViewModel;
using DALDELIO.Infrastructure;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DALDELIO.Area.Magazine.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MagazineProductsView : BaseContentPage
    {
        public MagazineProductsView(): base(true)
        {
            // Loads the controls declared in the page's XAML, so named elements cannot be used
            // before this call.
            InitializeComponent();
        }
    }
}
