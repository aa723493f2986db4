/*
 * Backs an about page with three commands: two open web addresses read from localized text in the
 * system browser, and one starts an e-mail draft to a localized address. MailTo holds that same
 * address with "E: " in front, for display.
 */
using DALDELIO.Infrastructure;
using DALDELIO.Infrastructure.Interfaces;
using DALDELIO.Localize;
using MvvmHelpers.Commands;
using System.Collections.Generic;
using Xamarin.Essentials;
namespace DALDELIO.Area.Dashboard.ViewModel
{
    public class AboutUsViewModel : BasePageViewModel
    {
        private string _mailTo;
        public AboutUsViewModel(IDependencyObj dependencyObj) : base(dependencyObj)
        {
            OpenLRWebSite1Command = new AsyncCommand(OpenLRWebSite1);
            OpenLRWebSite2Command = new AsyncCommand(OpenLRWebSite2);
            MailToCommand = new AsyncCommand(MailToFunction);
            // MailTo is set once, when the view model is built, so it keeps the address of the
            // language that was active at that moment.
            MailTo = "E: " + LocalizeText.GetLocalize("MailToAddress");
        }
        public System.Windows.Input.ICommand OpenLRWebSite1Command { get; private set; }
        public System.Windows.Input.ICommand OpenLRWebSite2Command { get; private set; }
        public System.Windows.Input.ICommand MailToCommand { get; private set; }
        public string MailTo
        {
            get => _mailTo;
            set => SetProperty(ref _mailTo, value);
        }
        private async System.Threading.Tasks.Task OpenLRWebSite1()
        {
            // SystemPreferred asks Xamarin.Essentials for the platform's in-app browser view where
            // there is one, rather than switching to a separate browser app.
            await Browser.OpenAsync(LocalizeText.GetLocalize("LRWebSite1"), BrowserLaunchMode.SystemPreferred);
        }
        private async System.Threading.Tasks.Task OpenLRWebSite2()
        {
            await Browser.OpenAsync(LocalizeText.GetLocalize("LRWebSite2"), BrowserLaunchMode.SystemPreferred);
        }
        private async System.Threading.Tasks.Task MailToFunction()
        {
            // The "" fallback keeps a null lookup result out of the recipient list, so the draft
            // gets an empty address instead.
            string mailTo = LocalizeText.GetLocalize("MailToAddress") ?? "";
            try
            {
                var message = new EmailMessage
                {
                    Subject = "DALDELIO App",
                    Body = "",
                    To = new List<string> { mailTo }
                };
                // Any failure, including a device without mail support, is caught below, so the
                // command ends quietly and the user sees no error.
                await Email.ComposeAsync(message);
            }
            catch (FeatureNotSupportedException)
            {
                // Email is not supported on this device
            }
            catch (System.Exception)
            {
                // Some other exception occurred
            }

        }
    }
}
