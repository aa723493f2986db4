/*
 * A popup that closes with the role picked from its list, or with null when the tap target is hit,
 * handing that result to whoever awaits it.
 */
using DALDELIO.Model;
using System;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;

namespace DALDELIO.Area.WhishList.View
{
    public partial class ChooseRoleView : Xamarin.CommunityToolkit.UI.Views.Popup
    {
        public ChooseRoleView()
        {
            InitializeComponent();
        }

        private void ListView_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            Dismiss((Model.Customer.Roles)e.SelectedItem);
        }

        private void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            // Null tells the caller that no role was chosen.
            Dismiss(null);
         }
    }
}
