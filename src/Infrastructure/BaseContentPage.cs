/*
 * Page base class that applies shared chrome in the constructor and forwards page lifecycle events
 * to the BasePageViewModel held in BindingContext. The chrome is the iOS safe area, hidden
 * NavigationPage and Shell bars, and a white or gradient background. On appearing, an App Center
 * event is logged before the view model's hook runs. Both hooks are waited on synchronously, so
 * the lifecycle override does not return until the view model's task completes.
 */
using DALDELIO.Controls;
using Microsoft.AppCenter.Analytics;
using System.Collections.Generic;
using Xamarin.Forms;

namespace DALDELIO.Infrastructure
{
    public class BaseContentPage : ContentPage
    {
        public BaseContentPage(bool setWhiteBackground = false)
        {
            Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.SetUseSafeArea(On<Xamarin.Forms.PlatformConfiguration.iOS>(), true);
            NavigationPage.SetHasNavigationBar(this, false);
            Shell.SetNavBarIsVisible(this, false);

            // The early return keeps the gradient from replacing the white background.
            if (setWhiteBackground)
            {
                BackgroundColor = Color.White;
                return;
            }
            Background = LinearGradientBrushTools.GetBaseLinearGradientBrush();
        }
        protected override void OnTabIndexPropertyChanged(int oldValue, int newValue)
        {
            base.OnTabIndexPropertyChanged(oldValue, newValue);
        }

        protected override void OnAppearing()
        {
            if (this.BindingContext != null)
            {
                var model = this.BindingContext as BasePageViewModel;

                // The event properties carry the customer id, the store id and the view model's
                // type name, so pages are told apart by their BindingContext type.
                Dictionary<string, string> properties = new Dictionary<string, string> {
                    { "UserId", model.User.CustomerId.ToString() },
                    { "StoreId", model.StoreId.ToString() },
                    { "Form", this.BindingContext.GetType().Name }
                    };
                Analytics.TrackEvent("On Page Appearing", properties);


                model.OnPageAppearing().ConfigureAwait(false).GetAwaiter().GetResult();
            }
            base.OnAppearing();
        }

        protected override void OnDisappearing()
        {
            if (this.BindingContext != null)
            {
                var model = this.BindingContext as BasePageViewModel;
                model.OnPageDisappearing().ConfigureAwait(false).GetAwaiter().GetResult();
            }
            base.OnDisappearing();
        }
    }
}
