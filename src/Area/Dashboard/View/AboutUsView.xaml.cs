/*
 * Shows a popup built from compiled XAML that closes itself when its tap gesture fires.
 */
using System;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms.Xaml;

namespace DALDELIO.Area.Dashboard.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AboutUsView : Popup
    {
        public AboutUsView()
        {
            InitializeComponent();
        }

        void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            // Closing passes null as the popup's result, so any caller awaiting the result gets
            // null.
            Dismiss(null);
        }

    }
}
