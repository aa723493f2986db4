/*
 * Builds the dashboard settings page from XAML, hides the store selector and sets the logout label
 * from localized text.
 */
using DALDELIO.Infrastructure;
using DALDELIO.Localize;
using DALDELIO.Services.Interfaces;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DALDELIO.Area.Dashboard.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SettingsView : BaseContentPage
    {
        public SettingsView() : base(false)
        {
            InitializeComponent();
            // This must follow InitializeComponent, which creates the named XAML elements used
            // here.
            selectStore.IsVisible = false;
            logoutLabel.Text = LocalizeText.GetLocalize("LOGOUT");

        }
    }
}
