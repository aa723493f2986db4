/*
 * Page that loads its compiled XAML, then sets the pressed background color of pickUpChip.
 */
using Xamarin.Forms;
using DALDELIO.Infrastructure;
using Xamarin.Forms.Xaml;

namespace DALDELIO.Area.WhishList.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ShippingView : BaseContentPage
    {
        public ShippingView() : base(false)
        {
            InitializeComponent();
            // Must follow InitializeComponent, which assigns pickUpChip.
            pickUpChip.PressedBackgroundColor = Color.FromHex("#A1C9C7");
        }
    }
}
