/*
 * Account, settings and notification scenarios run through the ShopTest helpers. Handset operates
 * the app's screens, Server exposes the customer records the app writes to, and
 * SecureStorageExtension and PreferencesExtension show what the app kept on the device. Each test
 * first reaches a screen through LogIn, Launch or a tab and runs each user action inside Settle.
 * It then checks the screen type with On<T>, visible text with Shows or Badge, and the resulting
 * server or device state. Where a message could come from an earlier step, Mark is taken first and
 * Said only looks at messages after it.
 */
using DALDELIO.Area.Authentication.View;
using DALDELIO.Area.Dashboard.View;
using DALDELIO.Area.MyAccount.View;
using DALDELIO.Area.Notifications.View;
using DALDELIO.Area.WhishList.View;
using DALDELIO.Extensions;
using Phone;
using Plugin.FirebasePushNotification;
using Xunit;

namespace DALDELIO.Tests
{
    public class AccountTests : ShopTest
    {
        void OnAccount()
        {
            LogIn();
            Settle(() => Handset.Tab("My account"));
            On<MyAccountView>();
        }

        [Fact]
        public void MyAccountShowsTheCustomerAndItsRoleAndSavesAnEdit()
        {
            OnAccount();
            Assert.True(Shows("Papadopoulou"));
            Assert.True(Shows("Registered"));
            Handset.Type("Address", "Ermou 12, Athens");
            Settle(() => Handset.Run("SaveCustomerDataCommand"));
            Assert.Equal("Ermou 12, Athens", (string)Server.Customers[0]["address"]);
        }

        [Fact]
        public void AnEmptyRequiredFieldShowsItsMessageAndSendsNothing()
        {
            OnAccount();
            Handset.Type("Address", "Somewhere 1");
            // Only the surname is blanked, and a changed address is typed first, so an unchanged
            // server address shows the whole save was held back, not just the empty field.
            Handset.Type("Surname", "");
            Settle(() => Handset.Run("SaveCustomerDataCommand"));
            Assert.True(Shows(Text("SurNameRequired")));
            // This is compared with the seeded address, not the one typed above.
            Assert.Equal("Ermou 10, Athens", (string)Server.Customers[0]["address"]);
        }

        [Fact]
        public void DeletingTheAccountRemovesTheCustomerAndGoesToTheLogin()
        {
            OnAccount();
            Settle(() => Handset.Run("DeleteCustomerCommand"));
            On<LoginViem>();
            // The record with id 1, the logged-in customer, must be absent from the server list.
            Assert.DoesNotContain(Server.Customers, c => (int)c["id"] == 1);

            // The deleted customer's token goes with it: another customer logs in.
            Settle(() => SignIn("admin@shop.example", "admin123"));
            On<DashboardView>();
        }

        [Fact]
        public void ASaveOrDeletionThatFailsKeepsTheAccount()
        {
            OnAccount();
            Handset.Type("Address", "Ermou 12, Athens");
            // The mark is taken after typing but before the outage, so only messages raised by the
            // failed calls are looked at.
            var mark = Mark();
            ServerGoesDown();
            Settle(() => Handset.Run("SaveCustomerDataCommand"));
            Assert.False(Said("SuccesfulSaved", mark));
            // The delete also runs with the server down; staying on MyAccountView and keeping the
            // stored account show the failure did not sign the user out.
            Settle(() => Handset.Run("DeleteCustomerCommand"));
            Assert.IsType<MyAccountView>(Handset.Screen);
            Assert.NotNull(SecureStorageExtension.GetAccount());
        }

        [Fact]
        public void SettingsSavesTheChosenRoleAndShowsAboutAndTheVersion()
        {
            LogIn();
            Settle(() => Handset.Run("SettingsCommand"));
            On<SettingsView>();
            Assert.True(Shows("Version: 1.0.0"));
            Settle(() => Handset.Run("ChangeRoleCommand"));
            On<ChooseRoleView>();
            Settle(() => Handset.Choose("Club member"));
            // The chosen Club member option is stored on the server as role_id 10, polled with
            // WaitUntil instead of read once.
            Assert.True(Handset.WaitUntil(() => (int)Server.Customers[0]["role_id"] == 10));

            Settle(() => Handset.Run("AboutCommand"));
            On<AboutUsView>();
            Settle(() => Handset.Run("OpenLRWebSite1Command"));
            Settle(() => Handset.Run("MailToCommand"));
            // The localized website text must be among the opened links, and the last composed
            // mail must have exactly one recipient, since Single throws otherwise.
            Assert.Contains(Text("LRWebSite1"), Xamarin.Essentials.Browser.Opened);
            Assert.Equal("greece@shop.example", Xamarin.Essentials.Email.Composed.Last().To.Single());
        }

        [Fact]
        public void AnAdminChangesTheStoreAmongAllStores()
        {
            LogIn("admin@shop.example", "admin123");
            Settle(() => Handset.Run("SettingsCommand"));
            Settle(() => Handset.Run("SelectLanguageCommand"));
            On<SelectLanguageView>();
            Settle(() => Handset.Choose("Cyprus"));
            On<LoginViem>();
            // Picking Cyprus stores store id 2, where Greece stores 1 in the authentication tests;
            // GetStore returns a task, read through Result.
            Assert.Equal(2, SecureStorageExtension.GetStore().Result);
        }

        [Fact]
        public void NotificationsListWhatWasSentSinceTheLoginNewestFirst()
        {
            LogIn();
            Settle(() => Handset.Tab(Text("Notifications")));
            On<NotificationsView>();
            var titles = Handset.Texts();
            // Newest first means the later notification has the smaller index.
            Assert.True(titles.IndexOf("Summer offers") < titles.IndexOf("Welcome"));
            // Old news is left out by the since-login rule, and Partner news is the admin's
            // notification, opened later by the admin in the switching test below.
            Assert.DoesNotContain("Old news", titles);
            Assert.DoesNotContain("Partner news", titles);
            Assert.Equal("2", Badge(Text("Notifications")));
            Launch();
            // Relaunching must not reset the unread count: both listed notifications are still
            // unread, so the badge stays at 2.
            Assert.Equal("2", Badge(Text("Notifications")));
        }

        [Fact]
        public void OpeningANotificationMarksItReadAndDeletingKeepsItAway()
        {
            LogIn();
            Settle(() => Handset.Tab(Text("Notifications")));
            Settle(() => Handset.Choose("Welcome"));
            On<NotificationsDetailView>();
            // Opening one of the two unread notifications drops the badge from 2 to 1.
            Assert.Equal("1", Badge(Text("Notifications")));
            Settle(Handset.Back);

            Settle(() => Handset.Run("DeleteCommand", "Summer offers"));
            Assert.False(Shows("Summer offers"));
            // Deleting the other unread one leaves none unread, and the badge shows an empty
            // string rather than 0.
            Assert.Equal("", Badge(Text("Notifications")));
            // Leaving for another tab and coming back checks that the deletion still holds on a
            // fresh visit while the read item stays.
            Settle(() => Handset.Tab("Cart"));
            Settle(() => Handset.Tab(Text("Notifications")));
            Assert.True(Shows("Welcome"));
            Assert.False(Shows("Summer offers"));
        }

        [Fact]
        public void AnotherCustomerOnThePhoneKeepsTheFirstOnesReadMarks()
        {
            // Logs out through Settings and signs in as another customer; the Dashboard tab is
            // opened first so SettingsCommand runs from there.
            void SwitchTo(string email, string password)
            {
                Settle(() => Handset.Tab("Dashboard"));
                Settle(() => Handset.Run("SettingsCommand"));
                Settle(() => Handset.Tap("LOG OUT"));
                Settle(() => SignIn(email, password));
                On<DashboardView>();
            }

            LogIn();
            Settle(() => Handset.Tab(Text("Notifications")));
            Settle(() => Handset.Choose("Welcome"));
            Assert.Equal("1", Badge(Text("Notifications")));
            Settle(Handset.Back);
            SwitchTo("admin@shop.example", "admin123");
            Settle(() => Handset.Tab(Text("Notifications")));
            Settle(() => Handset.Choose("Partner news"));
            On<NotificationsDetailView>();
            Settle(Handset.Back);
            SwitchTo("maria@shop.example", "maria123");
            // The first customer's badge is still 1: their read mark on Welcome survived both
            // switches, and the admin opening Partner news did not change it.
            Assert.Equal("1", Badge(Text("Notifications")));
        }

        [Fact]
        public void AnOpenedPushNotificationBringsUpTheNotifications()
        {
            LogIn();
            ((FirebasePushNotificationManager)CrossFirebasePushNotification.Current).OpenNotification(new Dictionary<string, object>());
            Handset.Settle();
            Launch();
            On<NotificationsView>();
            // Once the launch has shown the notifications, the opened flag must not read true
            // within WaitUntil's limit of 500.
            Assert.False(Handset.WaitUntil(PreferencesExtension.GetNotificationOpened, 500));
        }
    }
}
