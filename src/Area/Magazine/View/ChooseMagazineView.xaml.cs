/*
 * Popup that closes with the MagazineDto picked from its list as the result, or with null when its
 * tap gesture fires, so the caller can tell a choice from a cancel.
 */
using System;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DALDELIO.Area.Magazine.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChooseMagazineView : Popup
    {
        
        public ChooseMagazineView()
        {
            InitializeComponent();
        }
        
        private void ListView_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // The cast throws unless the selected item is a MagazineDto.
            Dismiss((Model.Magazine.MagazineDto)e.SelectedItem);
        }

        private void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            // A null result means nothing was chosen.
            Dismiss(null);
        }
        
    }
}
