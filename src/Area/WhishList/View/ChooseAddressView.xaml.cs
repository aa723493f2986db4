/*
 * A popup whose result is the address chosen from its list, or null when the tap handler fires, so
 * a caller awaiting the popup can tell a choice from a dismissal.
 */
using System;
using DALDELIO.Model.Customer;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DALDELIO.Area.WhishList.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChooseAddressView : Popup
    {
        public ChooseAddressView()
        {
            InitializeComponent();
        }

        void ListView_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // A null selection casts to null, so it closes the popup just as a dismissal does.
            Dismiss((AddressListItem)e.SelectedItem);
        }

        void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            Dismiss(null);
        }
    }
}
