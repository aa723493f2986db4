/*
 * Holds the password reset address for the page to show; InitializeAsync takes it from the
 * navigation data before the base initialization runs.
 */
using DALDELIO.Infrastructure;
using DALDELIO.Infrastructure.Interfaces;
using System.Threading.Tasks;

namespace DALDELIO.Area.Authentication.ViewModel
{
    /// <summary>
    /// Shows the password reset web page whose address comes as navigation data.
    /// </summary>
    public class PasswordResetActionViewModel : BasePageViewModel
    {
        private string _forgotURL;

        public string ForgotURL { get => _forgotURL; set => SetProperty(ref _forgotURL, value); }

        public PasswordResetActionViewModel(IDependencyObj dependencyObj) : base(dependencyObj)
        {
        }

        public override Task InitializeAsync(object navigationData)
        {
            // Data that is not a string leaves ForgotURL null.
            ForgotURL = navigationData as string;
            return base.InitializeAsync(navigationData);
        }
    }
}
