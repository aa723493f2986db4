/*
 * Tracks whether the page's list has been scrolled: the list's Scrolled handler sets a flag, and a
 * "ScrollToTop" message from MagazineViewModel clears it.
 */
using DALDELIO.Area.Magazine.ViewModel;
using DALDELIO.Infrastructure;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace DALDELIO.Area.Magazine.View
{
    public partial class MagazineView : BaseContentPage
    {
        private bool isScrolled = false;

        public MagazineView() : base(false)
        {
            InitializeComponent();

            MessagingCenter.Subscribe<MagazineViewModel, string>(this, "ScrollToTop", (sender, newCount) =>
            {
                // Resets directly when already on the main thread, otherwise marshals there, so
                // the flag is always cleared on the main thread.
                if (MainThread.IsMainThread)
                {
                    if (isScrolled)
                    {
                        isScrolled = false;
                    }
                }
                else
                {
                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        if (isScrolled)
                        {
                            isScrolled = false;
                        }
                    });
                }
            });
        }

        /// <summary>
        /// Sets the flag on every scroll event, whatever the offset.
        /// </summary>
        private void listView_Scrolled(object sender, ItemsViewScrolledEventArgs e)
        {
            isScrolled = true;
        }
    }
}
