/*
 * A product search page that takes a keyword from navigation data or the bound SearchText and asks
 * the catalog service for up to 50 matching products for the current store and customer. Each
 * result is wrapped in a ProductModel together with the stored wish list, and the result count is
 * shown as localized text. The info, wish list and quantity commands receive a product id and
 * either look it up in Items or pass it straight to base class helpers. Each time the page
 * appears, the text, the count and the list are cleared.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using DALDELIO.Extensions;
using DALDELIO.Infrastructure;
using DALDELIO.Infrastructure.Interfaces;
using DALDELIO.Localize;
using DALDELIO.Model.Catalog;
using DALDELIO.Model.ShoppingCart;
using MvvmHelpers;
using MvvmHelpers.Commands;
using Xamarin.Forms;

namespace DALDELIO.Area.Catalog.ViewModel
{
    public class SearchProdutsViewModel : BasePageViewModel
    {
        private string _resultsNumber;
        private string _searchText;
        private ObservableRangeCollection<ProductModel> _items;

        #region "Commands"
        public ICommand ProductInfoCommand { get; private set; }
        public ICommand MoveToWishListCommand { get; private set; }
        public ICommand QuantityChangeCommand { get; private set; }

        public ICommand SearchProductsCommand { get; private set; }
        #endregion

        #region "Properties"
        public string ResultsNumber
        {
            get => _resultsNumber;
            set => SetProperty(ref _resultsNumber, value);
        }
        public string SearchText
        {
            get => _searchText;
            set => SetProperty(ref _searchText, value);
        }
        public ObservableRangeCollection<ProductModel> Items
        {
            get => _items;
            set => SetProperty(ref _items, value);
        }
        #endregion

        public SearchProdutsViewModel(IDependencyObj dependencyObj) : base(dependencyObj)
        {
            SearchProductsCommand = new AsyncCommand(SearchProducts);
            ProductInfoCommand = new AsyncCommand<int>(OpenProductInfo);
            MoveToWishListCommand = new AsyncCommand<int>(MoveProductToWishList);
            QuantityChangeCommand = new AsyncCommand<int>(QuantityChange);
        }

        public override async Task InitializeAsync(object navigationData)
        {
            // The string form of navigationData becomes the search text. When it is null or empty,
            // no search runs, but base initialization still does.
            if (navigationData != null && !string.IsNullOrEmpty(navigationData.ToString()))
            {
                SearchText = navigationData.ToString();
                if (!string.IsNullOrEmpty(SearchText))
                {
                    await SearchProducts().ConfigureAwait(false);
                }
            }

            await base.InitializeAsync(navigationData);
        }

        public override async Task OnPageAppearing()
        {
            SearchText = string.Empty;
            ResultsNumber = string.Empty;
            // Items is replaced on the main thread because the view binds to it.
            await Device.InvokeOnMainThreadAsync(() =>
            {
                Items = new ObservableRangeCollection<ProductModel>();
            });

            await base.OnPageAppearing();
        }

        private async Task SearchProducts()
        {
            // The search runs only for at least three characters, so "ab" does nothing and "abc"
            // searches. If the call returns null, Items and ResultsNumber keep their previous
            // values.
            if (SearchText.ToCharArray().Count() > 2)
            {
                var callItems = await this.CallAsync(() => UnityOfServices.CatalogService.SearchProducts(new ProductParametersDto
                {
                    StoreId = StoreId,
                    Keywords = SearchText,
                    PageSize = 50,
                    CustomerId = User.CustomerId,
                }, User.IsAdmin), false).ConfigureAwait(false);
                if (callItems != null)
                {
                    await Device.InvokeOnMainThreadAsync(() =>
                    {
                        // The wish list is read once per search and shared by every ProductModel
                        // built below.
                        var wishListResponse = PreferencesExtension.GetWishList();
                        // A fresh collection replaces the old one, so results from an earlier
                        // search never mix with new ones.
                        Items = new ObservableRangeCollection<ProductModel>();
                        foreach (var item in callItems)
                        {
                            Items.Add(new ProductModel(item, wishListResponse));
                        }

                        // For 12 results this gives "12 " followed by the localized word for
                        // results.
                        ResultsNumber = $"{callItems.Count} {LocalizeText.GetLocalize("results")}";
                    });
                }
            }
        }

        private async Task OpenProductInfo(int id)
        {
            // If no item has this id, null is passed to the popup as its navigation data.
            var product = Items.FirstOrDefault(f => f.Id == id);
            await NavigationService.NavigateToPopupAsync<ProductInfoViewModel>(product).ConfigureAwait(false);
        }

        private async Task MoveProductToWishList(int id)
        {
            await BaseMoveProductToWishList(id);
        }

        private async Task QuantityChange(int id)
        {
            // Returns without a call when the list has not been built yet or the id is not in it.
            if (Items == null)
            {
                return;
            }
            var product = Items.FirstOrDefault(f => f.Id == id);
            if (product == null)
            {
                return;
            }
            // Passes the quantity the item currently holds to the shared base helper.
            await BaseChangeQuantity(id, product.Quantity);

        }

        /// <summary>
        /// Back goes to the previous page, unlike the snap offers page, which returns to the
        /// dashboard.
        /// </summary>
        public override async Task BackButtonAsync()
        {
            await NavigationService.NavigateBackAsync();
        }
    }
}
