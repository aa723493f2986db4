using System.Net;
using System.Net.Sockets;
using Phone;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DALDELIO.Tests
{
    /// <summary>
    /// The server stand-in on a free loopback port, and the app on the phone stand-in pointed at it.
    /// The phone is one per process, as Xamarin.Forms is: each test starts the app anew with a
    /// fresh phone storage and fresh server data.
    /// </summary>
    public abstract class ShopTest : IDisposable
    {
        static readonly Lazy<string> Url = new Lazy<string>(() =>
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return $"http://127.0.0.1:{port}/";
        });

        static ShopServer.Shop current;
        static Microsoft.AspNetCore.Builder.WebApplication server;

        protected ShopServer.Shop Server => current;

        protected ShopTest()
        {
            server?.StopAsync().GetAwaiter().GetResult();
            server = ShopServer.Server.Build(new[] { "--urls", Url.Value }, Path.Combine(AppContext.BaseDirectory, "data.json"));
            server.StartAsync().GetAwaiter().GetResult();
            current = (ShopServer.Shop)server.Services.GetService(typeof(ShopServer.Shop));
            Environment.SetEnvironmentVariable("SHOP_API_URL", Url.Value);
            Environment.SetEnvironmentVariable("DALDELIO_DATA", Directory.CreateTempSubdirectory("daldelio-phone").FullName);
        }

        /// <summary>The server stops answering, as when the phone loses its connection.</summary>
        protected static void ServerGoesDown() => server.StopAsync().GetAwaiter().GetResult();

        /// <summary>Starts the app and waits until it has settled on a page other than the loading one.</summary>
        protected static void Launch()
        {
            Handset.Start();
            Assert.True(Handset.WaitUntil(() => Handset.Page is not DALDELIO.Area.Dashboard.View.LoadingPage), "the app stays on its loading page");
            Handset.Settle();
        }

        /// <summary>A first start, then the store chosen, then logged in as the given customer.</summary>
        protected static void LogIn(string email = "maria@shop.example", string password = "maria123")
        {
            Launch();
            Handset.Choose("Greece");
            Handset.Settle();
            SignIn(email, password);
            Assert.True(Handset.WaitUntil(() => Handset.Page is not DALDELIO.Area.Authentication.View.LoginViem), "the login stays on screen");
            Handset.Settle();
        }

        /// <summary>On the login page: types the credentials and logs in.</summary>
        protected static void SignIn(string email, string password)
        {
            Handset.Type("Type your email", email);
            Handset.Type("Type your password", password);
            Handset.Run("LogInCommand");
        }

        protected static void Settle(Action touch)
        {
            touch();
            Handset.Settle();
        }

        protected static T On<T>() where T : Xamarin.Forms.Element
        {
            Assert.True(Handset.WaitUntil(() => Handset.Screen is T), $"expected {typeof(T).Name}, on screen: {Handset.Screen?.GetType().Name}");
            return (T)Handset.Screen;
        }

        /// <summary>The app's text for a resource key.</summary>
        protected static string Text(string key) => new System.Resources.ResourceManager("DALDELIO.Resources.AppResources", typeof(App).Assembly).GetString(key);

        /// <summary>Whether the screen shows the text, once the app has settled.</summary>
        protected static bool Shows(string text) => Handset.WaitUntil(() => Handset.Tree(Handset.Screen).Any(e => Handset.TextOf(e)?.Trim() == text), 5000);

        /// <summary>Whether an alert or a toast said the text of the key since the mark.</summary>
        protected static bool Said(string key, int mark = 0)
        {
            return Handset.WaitUntil(() => { lock (Acr.UserDialogs.UserDialogs.Shown) return Acr.UserDialogs.UserDialogs.Shown.Skip(mark).Any(s => s.EndsWith(Text(key))); }, 5000);
        }

        protected static int Mark() { lock (Acr.UserDialogs.UserDialogs.Shown) return Acr.UserDialogs.UserDialogs.Shown.Count; }

        /// <summary>The badge of the main view's tab with the title.</summary>
        protected static string Badge(string tab) => Handset.Loop.Invoke(() =>
            DALDELIO.Controls.Badge.GetText(((Xamarin.Forms.Shell)Xamarin.Forms.Application.Current.MainPage).CurrentItem.Items.First(s => s.Title == tab)));

        /// <summary>The cart that the server holds for the customer in store 1, by product id.</summary>
        protected Dictionary<int, int> Cart(int customerId = 1) => Server.Carts.TryGetValue((customerId, 1), out var cart) ? cart : new Dictionary<int, int>();

        public void Dispose()
        {
            Handset.Settle();
            Directory.Delete(Environment.GetEnvironmentVariable("DALDELIO_DATA"), true);
        }
    }
}
