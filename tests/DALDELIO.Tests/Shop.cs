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
            Handset.Type("Type your email", email);
            Handset.Type("Type your password", password);
            Handset.Run("LogInCommand");
            Handset.Settle();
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

        public void Dispose()
        {
            Handset.Settle();
        }
    }
}
