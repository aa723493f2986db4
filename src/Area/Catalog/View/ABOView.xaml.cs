/*
 * A page compiled from XAML at build time that passes false to its BaseContentPage constructor and
 * then loads its markup.
 */
using DALDELIO.Infrastructure;

using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DALDELIO.Model;

namespace DALDELIO.Area.Catalog.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ABOView : BaseContentPage
    {
        public ABOView() : base(false)
        {
            // Without this call, the controls declared in the XAML markup are never created.
            InitializeComponent();
        }
    }
}
