/*
 * Groups seven service interfaces received through the constructor into one object, so consumers
 * reach any service through a single dependency, as BasePageViewModel does with
 * ShoppingCartService and StoreService. Each reference is set once here and has a private setter,
 * so it stays the same after construction.
 */
using DALDELIO.Infrastructure.Interfaces;
using DALDELIO.Services.Interfaces;

namespace DALDELIO.Infrastructure
{
    public class UnityOfServices : IUnityOfServices
    {


        public UnityOfServices(IMockService mockService,
            IStoreService storeService,
            ITokenService tokenService,
            ICustomerService customerService,
            ICatalogService catalogService,
            IShoppingCartService shoppingCartService,
            IMagazineService magazineService
            )
        {
            MockService = mockService;
            StoreService = storeService;
            TokenService = tokenService;
            CustomerService = customerService;
            CatalogService = catalogService;
            ShoppingCartService = shoppingCartService;
            MagazineService = magazineService;

        }

        public IMockService MockService { get; private set; }

        public IStoreService StoreService { get; private set; }

        public ITokenService TokenService { get; private set; }

        public ICustomerService CustomerService { get; private set; }

        public ICatalogService CatalogService { get; private set; }

        public IShoppingCartService ShoppingCartService { get; private set; }

        public IMagazineService MagazineService { get; private set; }
    }
}
