/*
 * A Xamarin Community Toolkit popup that builds its layout from compiled XAML and closes itself
 * when a tap gesture fires.
 */
using DALDELIO.Extensions;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DALDELIO.Area.Catalog.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProductInfoView : Popup
    {
        public ProductInfoView()
        {
            InitializeComponent();
        }
        void TapGestureRecognizer_Tapped(System.Object sender, System.EventArgs e)
        {
            // Dismissing with null makes any caller awaiting the popup's result receive null
            // rather than a value.
            Dismiss(null);
        }
        void descriptionLabel_Navigating(System.Object sender, Xamarin.Forms.WebNavigatingEventArgs e)
        {
        }
    }
}
