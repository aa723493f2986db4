// Stand-in for Xamarin.CommunityToolkit (Popup, ShowPopupAsync), which NuGet does not serve here.
// There is no screen: ShowPopupAsync hands the popup to whoever listens to Popup.Opened (the phone
// stand-in puts it on its screen) and completes with what Dismiss hands back.
using System;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;

[assembly: XmlnsDefinition("http://xamarin.com/schemas/2020/toolkit", "Xamarin.CommunityToolkit.UI.Views")]

namespace Xamarin.CommunityToolkit.UI.Views
{
    public class Popup : ContentView
    {
        readonly TaskCompletionSource<object> result = new TaskCompletionSource<object>();

        /// <summary>Raised when a popup comes on screen, and when it is dismissed.</summary>
        public static event EventHandler<Popup> Opened, Dismissed;

        public Size Size { get; set; }
        public bool IsLightDismissEnabled { get; set; } = true;
        public Task<object> Result => result.Task;

        public void Dismiss(object result)
        {
            if (!this.result.TrySetResult(result)) return;
            Dismissed?.Invoke(this, this);
        }

        internal Task<object> Show()
        {
            Opened?.Invoke(this, this);
            return Result;
        }
    }
}

namespace Xamarin.CommunityToolkit.Extensions
{
    public static class NavigationExtensions
    {
        public static Task<object> ShowPopupAsync(this INavigation navigation, Popup popup) => popup.Show();
    }
}

namespace Xamarin.CommunityToolkit.Helpers
{
    public static class XCT
    {
        public static void Init() { }
    }
}
