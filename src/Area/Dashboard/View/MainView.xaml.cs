/*
 * Builds the app's Shell and keeps its tabs current. It picks tab icons by platform and fills the
 * account tab with an account page for signed-in users or a registration page for guests. It then
 * registers navigation routes and subscribes to messages that swap the account page or update the
 * notification and wish-list badges. Initial badge counts are fetched at construction. The
 * navigation overrides record in preferences whether the last move was a section change or pop
 * versus a push, and after a section change they strip pages from the main page's navigation
 * stack.
 */
using Autofac;
using FFImageLoading.Svg.Forms;
using DALDELIO.Area.Authentication.View;
using DALDELIO.Area.Authentication.ViewModel;
using DALDELIO.Area.Catalog.View;
using DALDELIO.Area.Dashboard.ViewModel;
using DALDELIO.Area.Magazine.View;
using DALDELIO.Area.MyAccount.View;
using DALDELIO.Area.MyAccount.ViewModel;
using DALDELIO.Area.Notifications.View;
using DALDELIO.Area.WhishList.View;
using DALDELIO.Controls;
using DALDELIO.Extensions;
using DALDELIO.Infrastructure;
using DALDELIO.Services.Interfaces;
using System.Linq;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms;

namespace DALDELIO.Area.Dashboard.View
{
    public partial class MainView : Xamarin.Forms.Shell
    {
        public MainView()
        {
            InitializeComponent();

            // Android uses PNG tab icons, and every other platform loads the SVG versions through
            // FFImageLoading.
            if (Device.RuntimePlatform == "Android")
            {
                this.DashboardTab.Icon = "DashboardBtn.png";
                this.WhishListTab.Icon = "WhishListBtn.png";
                this.myAccountTab.Icon = "MyAccountBtn.png";
                this.NotificationsTab.Icon = "NotificationsBtn.png";
            }
            else
            {
                this.DashboardTab.Icon = SvgImageSource.FromFile("DashboardBtn.svg", 0, 0, true, null);
                this.WhishListTab.Icon = SvgImageSource.FromFile("WhishListBtn.svg", 0, 0, true, null);
                this.myAccountTab.Icon = SvgImageSource.FromFile("MyAccountBtn.svg", 0, 0, true, null);
                this.NotificationsTab.Icon = SvgImageSource.FromFile("NotificationsBtn.svg", 0, 0, true, null);
            }

            var user = App.Container.Resolve<IUserService>();
            // Clearing first leaves the tab holding exactly one content page, whichever branch
            // below adds it.
            myAccountTab.Items.Clear();
            if (!user.IsGuest)
            {
                var myAccountView = new MyAccountView();
                var myAccountViewModel = App.Container.Resolve<MyAccountViewModel>();
                myAccountView.BindingContext = myAccountViewModel;
                // The constructor blocks until InitializeAsync completes, so the page is added to
                // the tab already initialized.
                myAccountViewModel.InitializeAsync(null).ConfigureAwait(false).GetAwaiter().GetResult();
                ShellContent myAccountContent = new ShellContent { Content = myAccountView };
                myAccountTab.Items.Add(myAccountContent);
            }
            else
            {
                // Guests see the registration view in the account tab instead of their account.
                var registerView = new RegisterView();
                var registerViewModel = App.Container.Resolve<RegisterViewModel>();
                registerView.BindingContext = registerViewModel;
                registerViewModel.InitializeAsync(true).ConfigureAwait(false).GetAwaiter().GetResult();
                ShellContent registerTab = new ShellContent { Content = registerView };
                myAccountTab.Items.Add(registerTab);
            }




            // Registering each page type under its class name lets other code push it with Shell
            // navigation by that name, for example GoToAsync(nameof(SettingsView)).
            Routing.RegisterRoute(nameof(NotificationsDetailView), typeof(NotificationsDetailView));
            Routing.RegisterRoute(nameof(SettingsView), typeof(SettingsView));
            Routing.RegisterRoute(nameof(CatalogView), typeof(CatalogView));
            Routing.RegisterRoute(nameof(ShippingView), typeof(ShippingView));
            Routing.RegisterRoute(nameof(AddNewAddressView), typeof(AddNewAddressView));
            Routing.RegisterRoute(nameof(ChoosePaymentView), typeof(ChoosePaymentView));
            Routing.RegisterRoute(nameof(CompleteView), typeof(CompleteView));
            Routing.RegisterRoute(nameof(MainView), typeof(MainView));
            Routing.RegisterRoute(nameof(SearchProdutsView), typeof(SearchProdutsView));
            Routing.RegisterRoute(nameof(SnapOffersView), typeof(SnapOffersView));
            Routing.RegisterRoute(nameof(ABOView), typeof(ABOView));
            Routing.RegisterRoute(nameof(MagazineView), typeof(MagazineView));
            Routing.RegisterRoute(nameof(DashboardView), typeof(DashboardView));
            Routing.RegisterRoute(nameof(MagazineProductsView), typeof(MagazineProductsView));

            #region Comunicação Notifications presentes nessa Tela

            // When RegisterViewModel sends this message, the tab's content is replaced by a
            // freshly initialized account page, and the string payload is ignored. The work is
            // marshalled to the main thread because it changes the visual tree. The tab is cleared
            // only after initialization, so the old page stays until the new one is ready.
            MessagingCenter.Subscribe<RegisterViewModel, string>(this, "ChangeMyAccountPage", (sender, newCount) =>
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    var myAccountView = new MyAccountView();
                    var myAccountViewModel = App.Container.Resolve<MyAccountViewModel>();
                    myAccountView.BindingContext = myAccountViewModel;
                    myAccountViewModel.InitializeAsync(null).ConfigureAwait(false).GetAwaiter().GetResult();
                    myAccountTab.Items.Clear();
                    ShellContent myAccountContent = new ShellContent { Content = myAccountView };
                    myAccountTab.Items.Add(myAccountContent);
                });
            });

            // MessagingCenter matches on the declared sender type, so these badge updates arrive
            // only when the message is sent as BasePageViewModel. The payload is the badge text
            // itself.
            MessagingCenter.Subscribe<BasePageViewModel, string>(this, "SendNewUnReadNotificationsCount", (sender, newCount) =>
            {
                Badge.SetText(NotificationsTab, newCount);
            });

            MessagingCenter.Subscribe<BasePageViewModel, string>(this, "SendNewWishListCount", (sender, newCount) =>
            {
                Badge.SetText(WhishListTab, newCount);
            });

            #endregion

            // The badge counts are read once here, and later changes come through the two
            // subscriptions above.
            var mainViewModel = App.Container.Resolve<MainViewModel>();
            if (mainViewModel != null)
            {
                // Fetched off the UI thread, so none of it waits for the thread that waits for it.
                var badgesData = System.Threading.Tasks.Task.Run(() => mainViewModel.GetBadgesData()).GetAwaiter().GetResult();
                Badge.SetText(NotificationsTab, badgesData.NotificationsCount);
                Badge.SetText(WhishListTab, badgesData.WhishListCount);
            }
        }

        protected override void OnNavigating(ShellNavigatingEventArgs args)
        {
            // A section change or a pop sets the flag to true and a push sets it to false. Any
            // other navigation source leaves the stored value as it was.
            if (args.Source == ShellNavigationSource.ShellSectionChanged || args.Source == ShellNavigationSource.Pop)
            {
                PreferencesExtension.SetIsSectionChange(true);
            }
            if (args.Source == ShellNavigationSource.Push)
            {
                PreferencesExtension.SetIsSectionChange(false);
            }
            base.OnNavigating(args);
        }
        protected override void OnNavigated(ShellNavigatedEventArgs args)
        {
            if (args.Source == ShellNavigationSource.ShellSectionChanged)
            {
                // ToList takes a snapshot because RemovePage changes the stack during the loop.
                // Enumerating the live stack while removing from it would fail.
                foreach (var page in Xamarin.Forms.Application.Current.MainPage.Navigation.NavigationStack.ToList())
                {
                    if (page != null)
                        Navigation.RemovePage(page);
                }
            }
            // The base handler runs only after the stack has been trimmed.
            base.OnNavigated(args);
        }
    }
}
