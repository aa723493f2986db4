/*
 * Sends a password recovery request for Email once it passes ValidationHelpers.ValidEmail, and
 * confirms to the user only when CallAsync returns a non-null customer.
 */
using DALDELIO.Helper;
using DALDELIO.Infrastructure;
using DALDELIO.Infrastructure.Interfaces;
using DALDELIO.Localize;
using MvvmHelpers.Commands;
using System.Threading.Tasks;
using System.Windows.Input;

namespace DALDELIO.Area.Authentication.ViewModel
{
    /// <summary>
    /// Asks the server to send a password recovery message to the typed email.
    /// </summary>
    public class PasswordResetViewModel : BasePageViewModel
    {
        private string _email;

        public ICommand ChangePasswordCommand { get; private set; }

        public string Email { get => _email; set => SetProperty(ref _email, value); }

        public PasswordResetViewModel(IDependencyObj dependencyObj) : base(dependencyObj)
        {
            ChangePasswordCommand = new AsyncCommand(ChangePassword);
        }

        private async Task ChangePassword()
        {
            // A failed format check shows an alert and makes no server call.
            if (!ValidationHelpers.ValidEmail(Email))
            {
                UserAlert(LocalizeText.GetLocalize("Error"), LocalizeText.GetLocalize("EmailIsNotValid"));
                return;
            }

            var customer = await CallAsync(() => UnityOfServices.CustomerService.PasswordRecovery(Email)).ConfigureAwait(false);
            // The returned customer is only tested for null; a null result shows nothing here.
            if (customer != null)
                UserAlert(LocalizeText.GetLocalize("PasswordReset"), LocalizeText.GetLocalize("PasswordResetMessage"));
        }
    }
}
