/*
 * Moves the snapOffersRotator control to whatever index a SnapOffersViewModel broadcasts under
 * "SnapOffersSelectedIndex", doing the assignment on the main thread.
 */
using DALDELIO.Area.Catalog.ViewModel;
using DALDELIO.Infrastructure;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DALDELIO.Area.Catalog.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SnapOffersView : BaseContentPage
    {
        public SnapOffersView() : base(false)
        {
            InitializeComponent();

            // Only messages sent by a SnapOffersViewModel with an int payload reach this handler.
            MessagingCenter.Subscribe<SnapOffersViewModel, int>(this, "SnapOffersSelectedIndex", (sender, SelectedIndex) =>
            {
                // UI controls must be changed on the main thread, so a message arriving on another
                // thread queues the assignment there.
                if (MainThread.IsMainThread)
                {
                    this.snapOffersRotator.SelectedIndex = SelectedIndex;
                }
                else
                {
                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        this.snapOffersRotator.SelectedIndex = SelectedIndex;
                    });
                }
            });
        }
    }
}
