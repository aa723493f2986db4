/*
 * Backs the settings page. On each appearance it updates the page from the current user: admins
 * see the selected store, guests see a log-in label, and other users see a log-out label and a
 * change-role option. The commands open an about popup, log out before language selection, and
 * update the customer's role on the service.
 */
using DALDELIO.Area.Authentication.ViewModel;
using DALDELIO.Area.Catalog.ViewModel;
using DALDELIO.Area.WhishList.ViewModel;
using DALDELIO.Extensions;
using DALDELIO.Infrastructure;
using DALDELIO.Infrastructure.Interfaces;
using DALDELIO.Localize;
using DALDELIO.Model;
using DALDELIO.Model.Catalog;
using DALDELIO.Model.Customer;
using MvvmHelpers.Commands;
using System.Threading.Tasks;
using Xamarin.Essentials;
namespace DALDELIO.Area.Dashboard.ViewModel
{
    public class SettingsViewModel : BasePageViewModel
    {
        public SettingsViewModel(IDependencyObj dependencyObj) : base(dependencyObj)
        {
            AboutCommand = new AsyncCommand(About);
            LogOutCommand = new AsyncCommand(LogOut);
            SelectLanguageCommand = new AsyncCommand(SelectLanguage);
            ChangeRoleCommand = new AsyncCommand(ChangeRole);
            ShowSelectedStore = false;
            LogoutLoginStr = LocalizeText.GetLocalize("LogIn");
            ShowChangeRole = false;
        }
        public System.Windows.Input.ICommand AboutCommand { get; private set; }
        public System.Windows.Input.ICommand LogOutCommand { get; private set; }
        public System.Windows.Input.ICommand SelectLanguageCommand { get; private set; }
        public System.Windows.Input.ICommand ChangeRoleCommand { get; private set; }
        public string _appVersion;
        public string AppVersion
        {
            get => _appVersion;
            set => SetProperty(ref _appVersion, value);
        }
        public string _logoutLoginStr;
        public string LogoutLoginStr
        {
            get => _logoutLoginStr;
            set => SetProperty(ref _logoutLoginStr, value);
        }
        public bool _showSelectedStore;
        public bool ShowSelectedStore
        {
            get => _showSelectedStore;
            set => SetProperty(ref _showSelectedStore, value);
        }
        public bool _showChangeRole;
        public bool ShowChangeRole
        {
            get => _showChangeRole;
            set => SetProperty(ref _showChangeRole, value);
        }
        public override Task OnPageAppearing()
        {
            // These values are recomputed on every appearance, so a login or logout elsewhere
            // shows up the next time the page opens.
            ShowSelectedStore = User.IsAdmin;

            // VersionTracking.CurrentVersion is the version string of the installed app.
            AppVersion = "Version: " + VersionTracking.CurrentVersion;
            LogoutLoginStr = User.IsGuest ? LocalizeText.GetLocalize("LogIn") : LocalizeText.GetLocalize("LOGOUT");
            ShowChangeRole = !User.IsGuest;
            return base.OnPageAppearing();
        }
        private async Task About()
        {
            await NavigationService.NavigateToPopupAsync<AboutUsViewModel>().ConfigureAwait(false);
        }
        private async Task SelectLanguage()
        {
            // The user is logged out first, so the language page always starts from a logged-out
            // state. Both steps keep the UI context because they do not use ConfigureAwait(false).
            await User.LogOut();
            await NavigationService.NavigateToAsync<SelectLanguageViewModel>(true);
        }
        private async Task ChangeRole()
        {
            var roleObject = await NavigationService.NavigateToPopupAsync<ChooseRoleViewModel>().ConfigureAwait(false);
            // A null result means the popup was closed without a choice, and nothing is sent.
            if (roleObject != null)
            {
                Roles RoleItem = (Roles)roleObject;
                // The current customer record is fetched so that the update carries its existing
                // fields.
                var Customer = await this.CallAsync(() => UnityOfServices.CustomerService.GetCustomer(User.CustomerId), true, "", false).ConfigureAwait(false);
                if (Customer != null)
                {
                    var customer = new UpdateCustomerDto();
                    Customer.CopyProperties(customer);
                    // These two are set after CopyProperties, so they always hold the chosen
                    // role's ID and the signed-in customer, whatever the copy put in them.
                    customer.RoleId = RoleItem.ID;
                    customer.CustomerId = User.CustomerId;
                    // The reply is not read, and nothing on the page changes after the update.
                    await CallAsync(() => UnityOfServices.CustomerService.Update(customer), true, "", false).ConfigureAwait(false);
                }
            }
        }
    }
}
