/*
 * Loads the products of the dashboard's ABO category into a list when the page appears. Each
 * listed product can open an info popup, move to the wish list or change its quantity. The
 * dashboard, the wish list and the section-change flag come from preferences, and the search goes
 * through the catalog service. The commands look up rows in Items by product id, so they only see
 * what the last load put there.
 */
using DALDELIO.Extensions;
using DALDELIO.Infrastructure;
using DALDELIO.Infrastructure.Interfaces;
using DALDELIO.Model.Catalog;
using MvvmHelpers;
using MvvmHelpers.Commands;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

namespace DALDELIO.Area.Catalog.ViewModel
{
    public class ABOViewModel:BasePageViewModel
    {
        public ICommand ProductInfoCommand { get; private set; }
        public ICommand MoveToWishListCommand { get; private set; }
        public ICommand QuantityChangeCommand { get; private set; }


        private ObservableRangeCollection<ProductModel> _items;
        public ObservableRangeCollection<ProductModel> Items
        {
            get => _items;
            set => SetProperty(ref _items, value);
        }

        private int _itemsCount;
        public int ItemsCount
        {
            get => _itemsCount;
            set => SetProperty(ref _itemsCount, value);
        }

        private int _heightRequest;
        public int HeightRequest
        {
            get => _heightRequest;
            set => SetProperty(ref _heightRequest, value);
        }

        private bool _showAboImage;
        public bool ShowAboImage
        {
            get => _showAboImage;
            set => SetProperty(ref _showAboImage, value);
        }
        private string _aboImage;
        public string AboImage
        {
            get => _aboImage;
            set => SetProperty(ref _aboImage, value);
        }

        public ABOViewModel(IDependencyObj dependencyObj) : base(dependencyObj)
        {
            ProductInfoCommand = new AsyncCommand<int>(OpenProductInfo);
            MoveToWishListCommand = new AsyncCommand<int>(MoveToWishList);
            QuantityChangeCommand = new AsyncCommand<int>(QuantityChange);
        }
        public override async Task OnPageAppearing()
        {

            // Products reload only while the section-change flag is unset. When it is set, the
            // current Items stay and only the base appearing logic runs.
            if (!PreferencesExtension.GetIsSectionChange())
            {
                PreferencesExtension.SetIsSectionChange(false);
                Items = new ObservableRangeCollection<ProductModel>();
                var dashboard = PreferencesExtension.GetDashboard();
                var wishListCart = PreferencesExtension.GetWishList();
                if (dashboard != null)
                {
                    
                    // Fetches one page of up to 50 products of the dashboard's ABO category for
                    // this store and customer; no further pages are requested.
                    var callItems = await this.CallAsync(() => UnityOfServices.CatalogService.SearchProducts(new ProductParametersDto() { CategoryId = dashboard.ABOCategoryId, StoreId = StoreId, PageSize = 50, CustomerId = User.CustomerId }, User.IsAdmin), false).ConfigureAwait(false);
                    if (callItems != null)
                    {
                        // The await above uses ConfigureAwait(false), so additions to the bound
                        // collection are sent back to the main thread. Each product is wrapped
                        // with the wish list read before the call.
                        await Xamarin.Forms.Device.InvokeOnMainThreadAsync(() =>
                        {
                            foreach (var product in callItems)
                            {
                                Items.Add(new ProductModel(product, wishListCart));
                            }
                        });
                    }
       
                    // A null result gives a count of 0, and the image is shown only for a
                    // non-empty image string.
                    ItemsCount = callItems?.Count ?? 0;
                    ShowAboImage = !string.IsNullOrEmpty(dashboard.AboBeforeProductsImage);
                    AboImage = dashboard.AboBeforeProductsImage;
                }
            }
            await base.OnPageAppearing();
        }
        public override Task BackButtonAsync()
        {
            return NavigationService.NavigateBackToDashBoardAsync();
        }

        async Task OpenProductInfo(int id)
        {

            // Gives null when the id is not listed, and that null is passed on to the popup.
            ProductModel product = Items.FirstOrDefault(f => f.Id == id);

            await NavigationService.NavigateToPopupAsync<ProductInfoViewModel>(product, false).ConfigureAwait(false);

        }

        async Task MoveToWishList(int id)
        {
            var cartOutput = await BaseMoveProductToWishList(id).ConfigureAwait(false);

            if (cartOutput != null)
            {
                
                // Every row with this id goes back to quantity 1, but only after the base move
                // returned a result.
                for (int i = 0; i < Items.Count; i++)
                {
                    if (Items[i].Id ==id)
                        Items[i].Quantity = 1;
                }
            }
        }
        private async Task QuantityChange(int id)
        {
            // Forwards the row's current Quantity to the shared quantity change.
            var itemSelected = Items.FirstOrDefault(f => f.Id == id);
            await BaseChangeQuantity(id, itemSelected.Quantity);
        }
    }
}
