/*
 * Registers the app's services with Autofac. Typed HTTP clients are first added to a Microsoft
 * ServiceCollection, each with the same base address and with NopHttpHandler in its pipeline, and
 * are then copied into the container builder. The navigation, mock, user, service-bundle and
 * dependency services are registered directly as single instances.
 */
using System;
using Autofac;
using Autofac.Extensions.DependencyInjection;
using DALDELIO.Infrastructure;
using DALDELIO.Infrastructure.Interfaces;
using DALDELIO.Services;
using DALDELIO.Services.Generic;
using DALDELIO.Services.Generic.Interfaces;
using DALDELIO.Services.Interfaces;
using Microsoft.Extensions.DependencyInjection;

namespace DALDELIO.Bootstrap
{
    public static class AddServicesToContainer
    {
        public static void AddServices(this ContainerBuilder containerBuilder)
        {
            var collection = new ServiceCollection();

            // The handler has to be registered because AddHttpMessageHandler resolves it from the
            // container for each client pipeline.
            collection.AddTransient<NopHttpHandler>();

            //Http Client Registration
            collection.AddNopHttpClient<IStoreService, StoreService>();
            collection.AddNopHttpClient<ITokenService, TokenService>();
            collection.AddNopHttpClient<ICustomerService, CustomerService>();
            collection.AddNopHttpClient<ICatalogService, CatalogService>();
            collection.AddNopHttpClient<IShoppingCartService, ShoppingCartService>();
            collection.AddNopHttpClient<IMagazineService, MagazineService>();
            //end Http

            collection.BuildServiceProvider();
            // Copies the HttpClient factory and typed-client registrations into Autofac, so they
            // resolve from the same container as the singletons below.
            containerBuilder.Populate(collection);

            containerBuilder.RegisterType<NavigationService>().As<INavigationService>().SingleInstance();
            containerBuilder.RegisterType<MockService>().As<IMockService>().SingleInstance();
            containerBuilder.RegisterType<UserService>().As<IUserService>().SingleInstance();

            // One shared instance, so every view model receives the same service bundle.
            containerBuilder.RegisterType<UnityOfServices>().As<IUnityOfServices>().SingleInstance();

            containerBuilder.RegisterType<DependencyObj>().As<IDependencyObj>().SingleInstance();

        }

        /// <summary>
        /// The constraints require the implementation to be a class that implements the client
        /// interface.
        /// </summary>
        public static void AddNopHttpClient<TClient, TImplementation>(this ServiceCollection services)
        where TClient : class
        where TImplementation : class, TClient
        {
            services.AddHttpClient<TClient, TImplementation>(client =>
            {
                // The base address comes from the SHOP_API_URL environment variable and falls back
                // to the fixed default when it is unset.
                client.BaseAddress = new Uri(Environment.GetEnvironmentVariable("SHOP_API_URL") ?? "https://shopapp.example/");
            })
               .AddHttpMessageHandler<NopHttpHandler>();
        }
    }
}
