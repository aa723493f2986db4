/*
 * Boots the Xamarin.Forms app. The constructor that takes an Autofac container stores it in a
 * static property, shows LoadingPage, starts version tracking and caches the screen dimensions.
 * OnStart then wipes secure storage on the very first launch, starts App Center, wires up the
 * Firebase push events and runs InitNavigation. InitNavigation reloads the saved store and
 * account, drops an account that has expired, and hands both to the navigation service. The push
 * token handler and InitNavigation both read the static Container, so the container constructor
 * must run before either of them.
 */
using DALDELIO.Area.Dashboard.View;
using DALDELIO.Extensions;
using DALDELIO.Helper;
using DALDELIO.Infrastructure.Interfaces;
using DALDELIO.Model.Token;
using Autofac;
using System;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Plugin.FirebasePushNotification;
using DALDELIO.Services.Generic.Interfaces;
using DALDELIO.Services.Interfaces;
using DALDELIO.Model;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Syncfusion.Licensing;

namespace DALDELIO
{
    public partial class App : Application
    {
        /// <summary>
        /// Set only by the constructor that takes a container, and every Resolve call in this class
        /// depends on it.
        /// </summary>
        public static IContainer Container { get; private set; }
        public static DeviceScreenModel DeviceScreenModel { get; private set; }
        public App()
        {
            
        }

        public App(IContainer container)
        {
            SyncfusionLicenseProvider.RegisterLicense("YOUR_SYNCFUSION_LICENSE_KEY");
            InitializeComponent();
            Container = container;         
            MainPage = new LoadingPage();           
            // Must run before OnStart, which reads VersionTracking.IsFirstLaunchEver.
            VersionTracking.Track();

            DeviceScreenModel = DeviceScreenHelper.GetScreenDimensions();
        }

        void Current_OnNotificationOpened(object source, FirebasePushNotificationResponseEventArgs e)
        {
            // Only records a flag in preferences; the notification payload in e is not read here.
            PreferencesExtension.SetNotificationOpened(true);

        }
        void Current_OnTokenRefresh(object source, FirebasePushNotificationTokenEventArgs e)
        {
            // The new token is stored first, so it is kept even when registration with the server
            // is skipped below.
            PreferencesExtension.SetNotificationsToken(e.Token);
            var tokenAccount = SecureStorageExtension.GetAccountAsync().ConfigureAwait(false).GetAwaiter().GetResult();
            // With no stored account, or one whose expiry has already passed, the token is not
            // registered with the server.
            if (tokenAccount == null)
                return;
            if (tokenAccount.ExpiresOnDate < DateTime.Now)
                return;
            // Any RuntimePlatform value other than "Android" is reported as ios.
            var tokenCustomerNotificationModel = new RegisterCustomerTokenDto
            {
                Platform = Device.RuntimePlatform == "Android" ? "android" : "ios",
                CustomerId = tokenAccount.CustomerId,
                Token = e.Token
            };

            var unityOfServices = Container.Resolve<IUnityOfServices>();
            unityOfServices.TokenService.RegisterNotificationToken(tokenCustomerNotificationModel).ConfigureAwait(false);
            

        }

        private async Task InitNavigation()
        {
            PreferencesExtension.SetCheckForUpdate(true);
            var appStoreId = await SecureStorageExtension.GetStore();
            AccountToken accountToken = null;      
            // A stored store id of 0 or less means no store has been chosen yet, so navigation
            // starts with that id and a null account.
            if (appStoreId > 0)
            {
                var userService = Container.Resolve<IUserService>();
                // The store info is fetched again and saved through SetStore, which refreshes the
                // localized strings and the payment list before navigation starts.
                var storeDto = await Container.Resolve<IUnityOfServices>().StoreService.GetStoreInfo(appStoreId).ConfigureAwait(false);
                await userService.SetStore(storeDto);
                accountToken = await SecureStorageExtension.GetAccountAsync();
                
                if (accountToken != null)
                {
                    // An expired account counts as logged out for navigation, but it stays in
                    // storage.
                    if (accountToken.ExpiresOnDate < DateTime.Now)
                        accountToken = null;
                    // LoginDate is stamped once, in UTC, on the first start that has a valid
                    // account without it, and it is persisted so later starts keep the same value.
                    if (accountToken != null && !accountToken.LoginDate.HasValue)
                    {
                        accountToken.LoginDate = DateTime.UtcNow;
                        await userService.SetAccountToken(accountToken).ConfigureAwait(false);
                    }
                }                
            }

            var navigationService = Container.Resolve<INavigationService>();
            // ConfigureAwait(false) above can leave this method on a background thread, so
            // navigation is sent to the UI thread.
            Device.BeginInvokeOnMainThread(async () =>
            {
                await navigationService.InitializeAsync(appStoreId, accountToken);
            });
        }

        protected override async void OnStart()
        {
            // On the first launch ever, anything already in secure storage is cleared before any
            // code reads it.
            if (VersionTracking.IsFirstLaunchEver)
                SecureStorageExtension.RemoveAll();
            AppCenter.Start("ios=YOUR_IOS_APPCENTER_SECRET;" +
                   "android=YOUR_ANDROID_APPCENTER_SECRET;",
                   typeof(Analytics), typeof(Crashes));            
            CrossFirebasePushNotification.Current.RegisterForPushNotifications();
            CrossFirebasePushNotification.Current.OnTokenRefresh += Current_OnTokenRefresh;
            CrossFirebasePushNotification.Current.OnNotificationOpened += Current_OnNotificationOpened;
            // Seeds the stored token with the current value; OnTokenRefresh replaces it later.
            PreferencesExtension.SetNotificationsToken(CrossFirebasePushNotification.Current.Token);
            await InitNavigation().ConfigureAwait(false);
        }

        protected override void OnSleep()
        {
        }

        protected override void OnResume()
        {

        }
    }
}
