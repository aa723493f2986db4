/*
 * Exposes seven read-only service properties under one interface, so a consumer holding an
 * IUnityOfServices can reach the catalog, customer, cart, magazine, store, token and mock
 * services.
 */
using DALDELIO.Services.Interfaces;

namespace DALDELIO.Infrastructure.Interfaces
{
    public interface IUnityOfServices
    {
        public IMockService MockService { get; }
        public IStoreService StoreService { get; }
        public ITokenService TokenService { get; }
        public ICustomerService CustomerService { get; }
        public ICatalogService CatalogService { get; }
        public IShoppingCartService ShoppingCartService { get; }
        public IMagazineService MagazineService { get; }

    }
}
