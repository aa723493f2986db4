/*
 * Login, guest entry, registration, password reset and logout scenarios walk the app from its
 * first launch. Each test chooses the Greece store, directly or through LogIn, and drives the
 * login or register screens with Handset. It then checks the resulting screen, the account saved
 * in secure storage and the customer records on Server. FillRegisterForm supplies one complete
 * registration, which tests then break field by field to reach each validation message.
 */
using DALDELIO.Area.Authentication.View;
using DALDELIO.Area.Dashboard.View;
using DALDELIO.Area.MyAccount.View;
using DALDELIO.Extensions;
using Phone;
using Plugin.FirebasePushNotification;
using Xunit;

namespace DALDELIO.Tests
{
    public class AuthenticationTests : ShopTest
    {
        [Fact]
        public void ChoosingAStoreKeepsItsInfoAndGoesToTheLogin()
        {
            Launch();
            Handset.Choose("Greece");
            On<LoginViem>();
            Assert.Equal(1, SecureStorageExtension.GetStore().Result);
            // The store's payment methods are polled with WaitUntil; store 1 is expected to have
            // two.
            Assert.True(Handset.WaitUntil(() => PreferencesExtension.GetStorePayments()?.Count == 2));
        }

        [Fact]
        public void LogInRegistersThePushTokenAndGoesToTheMainView()
        {
            LogIn();
            On<DashboardView>();
            var token = CrossFirebasePushNotification.Current.Token;
            // The token the push plugin reports on the device must be the one saved on the server
            // for customer id 1, the default login.
            Assert.Equal(token, (string)Server.Customers.First(c => (int)c["id"] == 1)["push_token"]);
        }

        [Fact]
        public void LogInWithAnEmptyFieldOrAWrongPasswordStaysOnTheLogin()
        {
            Launch();
            Handset.Choose("Greece");
            // One mark covers all three attempts: each Said call finds its message among those
            // shown since here.
            var mark = Mark();
            Settle(() => Handset.Run("LogInCommand"));
            Assert.True(Said("EmailRequired", mark));
            Handset.Type("Type your email", "maria@shop.example");
            Settle(() => Handset.Run("LogInCommand"));
            Assert.True(Said("PasswordRequired", mark));
            // With both fields filled, the wrong password gets past the required-field checks and
            // draws its own message.
            Handset.Type("Type your password", "wrong");
            Settle(() => Handset.Run("LogInCommand"));
            Assert.True(Said("InvalidUserNameOrPassword", mark));
            On<LoginViem>();
            // No account is kept after the three failed attempts.
            Assert.Null(SecureStorageExtension.GetAccount());
        }

        [Fact]
        public void JoiningAsGuestGoesToTheMainViewAsAGuest()
        {
            Launch();
            Handset.Choose("Greece");
            Settle(() => Handset.Run("JoinAsGuestCommand"));
            On<DashboardView>();
            Assert.True(SecureStorageExtension.GetAccount().IsGuest);
            // A guest is flagged in the stored account and also exists on the server as a customer
            // with is_guest set.
            Assert.Contains(Server.Customers, c => (bool)c["is_guest"]);
        }

        /// <summary>
        /// Fills all ten register fields with fixed values except the email and the confirmation.
        /// Callers can therefore reuse a taken email, or make the confirmation differ from the
        /// password pw1. It also picks the Club member role and ticks the terms.
        /// </summary>
        static void FillRegisterForm(string email, string confirm)
        {
            foreach (var (field, text) in new[] { ("Name", "Nikos"), ("Surname", "Georgiou"), ("ID number or PIN", "X1"), ("Address", "Main 1"),
                ("Area / City", "Patra"), ("Postal code", "26221"), ("Email", email), ("Phone number", "123"), ("Password", "pw1"), ("Confirm password", confirm) })
                Handset.Type(field, text);
            Handset.Choose("Club member");
            Handset.Tap("I agree with all terms and conditions");
        }

        [Fact]
        public void RegisteringFromTheLoginCreatesTheCustomerAndGoesToTheMainView()
        {
            Launch();
            Handset.Choose("Greece");
            Settle(() => Handset.Run("RegisterNowCommand"));
            FillRegisterForm("nikos@shop.example", "pw1");
            Settle(() => Handset.Run("RegisterCommand"));
            On<DashboardView>();
            var customer = Server.Customers.Single(c => (string)c["email"] == "nikos@shop.example");
            // The Club member role chosen in FillRegisterForm arrives as role_id 10, and the
            // stored account points at the new customer's id.
            Assert.Equal(10, (int)customer["role_id"]);
            Assert.Equal((int)customer["id"], SecureStorageExtension.GetAccount().CustomerId);
        }

        [Fact]
        public void AGuestRegisteringInTheAccountTabGetsTheAccountPage()
        {
            Launch();
            Handset.Choose("Greece");
            Settle(() => Handset.Run("JoinAsGuestCommand"));
            Settle(() => Handset.Tab("My account"));
            // A guest opening My account gets the register form; after registering, the same tab
            // must give the account page and the server record must no longer be a guest.
            On<RegisterView>();
            FillRegisterForm("nikos@shop.example", "pw1");
            Settle(() => Handset.Run("RegisterCommand"));
            Settle(() => Handset.Tab("My account"));
            On<MyAccountView>();
            Assert.False((bool)Server.Customers.Single(c => (string)c["email"] == "nikos@shop.example")["is_guest"]);
        }

        [Fact]
        public void ARegisterFormWithAMissingMismatchedOrTakenFieldRegistersNoOne()
        {
            Launch();
            Handset.Choose("Greece");
            Settle(() => Handset.Run("RegisterNowCommand"));
            var customers = Server.Customers.Count;
            FillRegisterForm("nikos@shop.example", "pw2");
            // Two errors at once, an empty name and a confirmation pw2 that differs from pw1, must
            // both show their messages together.
            Handset.Type("Name", "");
            Settle(() => Handset.Run("RegisterCommand"));
            Assert.True(Shows(Text("NameRequired")));
            Assert.True(Shows(Text("PasswordandConfirmpasswordnotmatch")));

            Handset.Type("Name", "Nikos");
            Handset.Type("Confirm password", "pw1");
            // With the name and confirmation fixed, only the email remains wrong: it belongs to a
            // seeded customer.
            Handset.Type("Email", "maria@shop.example");
            var mark = Mark();
            Settle(() => Handset.Run("RegisterCommand"));
            // mark serves as the count of dialogs already shown, so Skip leaves only those raised
            // by this attempt.
            Assert.Contains(Acr.UserDialogs.UserDialogs.Shown.Skip(mark), s => s.Contains("already exists"));
            On<RegisterView>();
            // Neither failed attempt added a customer.
            Assert.Equal(customers, Server.Customers.Count);
        }

        [Fact]
        public void ForgotPasswordAsksTheServerForAValidEmailOnly()
        {
            Launch();
            Handset.Choose("Greece");
            Settle(() => Handset.Run("ForgotPasswordCommand"));
            On<PasswordResetView>();
            var mark = Mark();
            Handset.Type("Type your email", "maria");
            Settle(() => Handset.Run("ChangePasswordCommand"));
            // An email without a domain is refused, and Server.Customers[0] keeps a null recovery
            // field, so no recovery was recorded.
            Assert.True(Said("EmailIsNotValid", mark));
            Assert.Null(Server.Customers[0]["password_recovery_requested"]);

            Handset.Type("Type your email", "maria@shop.example");
            Settle(() => Handset.Run("ChangePasswordCommand"));
            Assert.True(Said("PasswordResetMessage", mark));
            Assert.NotNull(Server.Customers[0]["password_recovery_requested"]);
        }

        [Fact]
        public void LoggingOutGoesToTheLoginAndANewLoginWorks()
        {
            LogIn();
            Settle(() => Handset.Run("SettingsCommand"));
            Settle(() => Handset.Tap("LOG OUT"));
            On<LoginViem>();
            Assert.Null(SecureStorageExtension.GetAccount());
            // LOG IN is tapped without typing anything new, and the dashboard must still follow.
            Settle(() => Handset.Tap("LOG IN"));
            On<DashboardView>();
        }
    }
}
