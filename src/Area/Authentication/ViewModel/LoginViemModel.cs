/*
 * Drives the login page: LogIn checks that both fields are filled, asks TokenService for an
 * account token with the current StoreId, stores it on User, registers any saved push token for
 * the returned customer, then opens MainViewModel. JoinAsGuest follows the same path with no
 * credentials and no push step. The other two commands only navigate. A null result from CallAsync
 * stops either flow before User is touched, so the user stays on this page.
 */
using DALDELIO.Area.Dashboard.ViewModel;
using DALDELIO.Extensions;
using DALDELIO.Infrastructure;
using DALDELIO.Infrastructure.Interfaces;
using DALDELIO.Localize;
using DALDELIO.Model.Token;
using MvvmHelpers.Commands;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace DALDELIO.Area.Authentication.ViewModel
{
    /// <summary>
    /// Login page: log in with email and password, join as guest, or go on to register or reset
    /// the password.
    /// </summary>
    public class LoginViemModel : BasePageViewModel
    {
        private string _userName;
        private string _passWord;

        public ICommand LogInCommand { get; private set; }
        public ICommand ForgotPasswordCommand { get; private set; }
        public ICommand RegisterNowCommand { get; private set; }
        public ICommand JoinAsGuestCommand { get; private set; }

        public string HintUserName => LocalizeText.GetLocalize("Email");
        public string HintPassWord => LocalizeText.GetLocalize("Password");

        public string UserName { get => _userName; set => SetProperty(ref _userName, value); }
        public string PassWord { get => _passWord; set => SetProperty(ref _passWord, value); }

        public LoginViemModel(IDependencyObj dependencyObj) : base(dependencyObj)
        {
            LogInCommand = new AsyncCommand(LogIn);
            // No navigation data is given here, so RegisterViewModel sees no true flag and goes on
            // to MainViewModel after registering.
            ForgotPasswordCommand = new AsyncCommand(() => NavigationService.NavigateToAsync<PasswordResetViewModel>());
            RegisterNowCommand = new AsyncCommand(() => NavigationService.NavigateToAsync<RegisterViewModel>());
            JoinAsGuestCommand = new AsyncCommand(JoinAsGuest);
        }

        private async Task LogIn()
        {
            // Preferences are read on the main thread, where the command starts.
            var pushToken = PreferencesExtension.GetNotificationsToken();
            // Only the first empty field is reported: a missing email returns before the password
            // is checked. A value made only of spaces counts as filled.
            if (string.IsNullOrEmpty(UserName))
            {
                UserAlert(LocalizeText.GetLocalize("Warning"), LocalizeText.GetLocalize("EmailRequired"));
                return;
            }
            if (string.IsNullOrEmpty(PassWord))
            {
                UserAlert(LocalizeText.GetLocalize("Warning"), LocalizeText.GetLocalize("PasswordRequired"));
                return;
            }

            // The server's own refusal text is not shown; a failed login gets one message.
            var accountToken = await CallAsync(() => UnityOfServices.TokenService.GetUserToken(UserName, PassWord, StoreId, false), hideExceptionMessage: true).ConfigureAwait(false);
            if (accountToken == null)
            {
                UserAlert(LocalizeText.GetLocalize("Error"), LocalizeText.GetLocalize("InvalidUserNameOrPassword"));
                return;
            }
            await User.SetAccountToken(accountToken).ConfigureAwait(false);

            // The push token issued before login is registered now that the customer is known.
            if (!string.IsNullOrEmpty(pushToken))
            {
                // Any runtime platform other than Android is sent as ios. The call's result is not
                // checked, so MainViewModel opens whether this registration succeeds or not.
                await CallAsync(() => UnityOfServices.TokenService.RegisterNotificationToken(new RegisterCustomerTokenDto
                {
                    Platform = Device.RuntimePlatform == "Android" ? "android" : "ios",
                    CustomerId = accountToken.CustomerId,
                    Token = pushToken
                }), false).ConfigureAwait(false);
            }
            await NavigationService.NavigateToAsync<MainViewModel>().ConfigureAwait(false);
        }

        private async Task JoinAsGuest()
        {
            // Unlike LogIn, null credentials go with a final true, a null token raises no alert
            // here, and CallAsync gets no hideExceptionMessage argument.
            var accountToken = await CallAsync(() => UnityOfServices.TokenService.GetUserToken(null, null, StoreId, true)).ConfigureAwait(false);
            if (accountToken == null)
                return;
            await User.SetAccountToken(accountToken).ConfigureAwait(false);
            await NavigationService.NavigateToAsync<MainViewModel>().ConfigureAwait(false);
        }
    }
}
