using DALDELIO.Area.Authentication.View;
using DALDELIO.Area.Dashboard.View;
using DALDELIO.Extensions;
using Phone;
using Plugin.FirebasePushNotification;
using Xunit;

namespace DALDELIO.Tests
{
    public class StartTests : ShopTest
    {
        [Fact]
        public void FirstStartShowsTheLoadingPageThenTheServersStores()
        {
            // Shown keeps growing across tests because the phone lives for the whole process, so
            // this count marks where this start's pages begin.
            var shownBefore = Handset.Shown.Count;
            Launch();
            On<SelectLanguageView>();
            Assert.Equal(new[] { "LoadingPage", "SelectLanguageView" }, Handset.Shown.Skip(shownBefore).Take(2));
            var picker = Handset.Loop.Invoke(() => Handset.Tree(Handset.Screen).OfType<Xamarin.Forms.Picker>().Single());
            Assert.Equal(new[] { "Greece" }, picker.Items);
        }

        [Fact]
        public void ASecondStartWithAStoreAndAnAccountGoesToTheMainView()
        {
            LogIn();
            On<DashboardView>();
            // Launching again keeps the phone storage, so the saved store and account decide the
            // first page.
            Launch();
            On<DashboardView>();
            Assert.IsType<MainView>(Xamarin.Forms.Application.Current.MainPage);
        }

        [Fact]
        public void ASecondStartWithAnExpiredAccountGoesToTheLogin()
        {
            LogIn();
            var account = SecureStorageExtension.GetAccount();
            // An expiry one minute in the past makes the stored account count as expired on the
            // next start.
            account.ExpiresOnDate = DateTime.Now.AddMinutes(-1);
            SecureStorageExtension.SetAccount(account).GetAwaiter().GetResult();
            Launch();
            On<LoginViem>();
        }

        [Fact]
        public void APushTokenIssuedWhileLoggedInIsRegisteredAndAnOpenedNotificationIsFlagged()
        {
            LogIn();
            var push = (FirebasePushNotificationManager)CrossFirebasePushNotification.Current;
            push.IssueToken();
            // The server's customer records are polled until one holds the token just issued.
            Assert.True(Handset.WaitUntil(() => Server.Customers.Any(c => (string)c["push_token"] == push.Token)));

            push.OpenNotification(new Dictionary<string, object>());
            Assert.True(Handset.WaitUntil(PreferencesExtension.GetNotificationOpened));
        }
    }
}
