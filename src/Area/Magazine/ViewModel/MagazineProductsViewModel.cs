/*
 * Shows the products of one magazine and lets the user search them, open product details, move a
 * product to the wish list or change its quantity. When the page appears, the magazine passed as
 * Parameter is used to fetch its products. Available ones are wrapped in ProductModel together
 * with the stored wish list, and each is held twice: in allItems as the full set and in Items as
 * what is displayed. Search rebuilds Items from allItems, so allItems must be filled first.
 * Wish-list and quantity changes go through base-class helpers keyed by product id.
 */
using DALDELIO.Area.Catalog.View;
using DALDELIO.Area.Catalog.ViewModel;
using DALDELIO.Extensions;
using DALDELIO.Infrastructure;
using DALDELIO.Infrastructure.Interfaces;
using DALDELIO.Localize;
using DALDELIO.Model.Catalog;
using DALDELIO.Model.Magazine;
using DALDELIO.Model.ShoppingCart;
using MvvmHelpers.Commands;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using Device = Xamarin.Forms.Device;

namespace DALDELIO.Area.Magazine.ViewModel
{
    public class MagazineProductsViewModel : BasePageViewModel
    {
        /// <summary>
        /// Full product set for the current magazine; Items may hold a filtered subset of it, and
        /// search rebuilds Items from here.
        /// </summary>
        List<ProductModel> allItems;
        MvvmHelpers.ObservableRangeCollection<ProductModel> _items;
        public ICommand ProductInfoCommand { get; private set; }
        public ICommand MoveToWishListCommand { get; private set; }
        public ICommand QuantityChangeCommand { get; private set; }
        public ICommand SearchProductsCommand { get; private set; }

        public MagazineProductsViewModel(IDependencyObj dependencyObj) : base(dependencyObj)
        {
            ProductInfoCommand = new AsyncCommand<int>(OpenProductInfo);
            MoveToWishListCommand = new AsyncCommand<int>(MoveToWishList);
            QuantityChangeCommand = new AsyncCommand<int>(QuantityChange);
            SearchProductsCommand = new AsyncCommand(SearchProducts);
            allItems = new List<ProductModel>();
        }

        public MvvmHelpers.ObservableRangeCollection<ProductModel> Items
        {
            get => _items;
            set => SetProperty(ref _items, value);
        }

        int _itemsCount;
        public int ItemsCount
        {
            get => _itemsCount;
            set => SetProperty(ref _itemsCount, value);
        }

        string _magazineTitle;
        public string MagazineTitle
        {
            get => _magazineTitle;
            set => SetProperty(ref _magazineTitle, value);
        }
        string _searchText;
        public string SearchText
        {
            get => _searchText;
            set => SetProperty(ref _searchText, value);
        }
        public override async Task OnPageAppearing()
        {
            // Lists are reloaded only while the section-change flag is false; when the flag is
            // set, the current lists are kept as they are.
            if (!PreferencesExtension.GetIsSectionChange())
            {
                PreferencesExtension.SetIsSectionChange(false);
                Items = new MvvmHelpers.ObservableRangeCollection<ProductModel>();
                allItems = new List<ProductModel>();
                ShoppingCartOutputDto wishListCart = PreferencesExtension.GetWishList();
                MagazineDto magazineItem = null;

                // Parameter is used only when its runtime type is exactly MagazineDto.
                if (Parameter != null)
                    if (Parameter.GetType() == typeof(MagazineDto))
                        magazineItem = (MagazineDto)Parameter;


                MagazineTitle = magazineItem.MagazineName;
                // Products are requested by magazine id, customer id and store id.
                List<MagazineProductDto> products = await this.CallAsync<List<MagazineProductDto>>(() => { return UnityOfServices.MagazineService.GetProducts(magazineItem.MagazineId, User.CustomerId, StoreId); }).ConfigureAwait(false);
                // Only available products are kept, ordered by Position; a null response leaves
                // both lists empty and the count at zero.
                // Items is changed on the main thread because the call above resumes without the
                // UI context.
                if (products != null)
                    await Device.InvokeOnMainThreadAsync(() =>
                    {
                        foreach (MagazineProductDto a in products.Where(w=>w.Available).OrderBy(o => o.Position))
                        {
                            var product = new ProductModel(a, wishListCart);
                            Items.Add(product); 
                            allItems.Add(product);
                        }
                    });

                
                // Counts the full set rather than the displayed Items, so a later search leaves
                // this number unchanged.
                ItemsCount = allItems.Count;
            }
            await base.OnPageAppearing();
        }
        public override Task BackButtonAsync()
        {
            return NavigationService.NavigateBackToDashBoardAsync();
        }


        /// <summary>
        /// The id is looked up in the displayed Items, so a product hidden by the current search
        /// yields null here, and that null is what goes to the popup.
        /// </summary>
        async Task OpenProductInfo(int id)
        {
            ProductModel item = Items.FirstOrDefault(f => f.Id == id);

            await NavigationService.NavigateToPopupAsync<ProductInfoViewModel>(item, false).ConfigureAwait(false);
        }

        /// <summary>
        /// Only displayed items are updated, but Items and allItems hold the same ProductModel
        /// objects, so the new quantity of 1 is seen in both.
        /// </summary>
        async Task MoveToWishList(int id)
        {
            var cartOutput = await BaseMoveProductToWishList(id).ConfigureAwait(false);
            if (cartOutput != null)
            {
                for (int i = 0; i < Items.Count; i++)
                {
                    if (Items[i].Id == id)
                        Items[i].Quantity = 1;
                }
            }
        }

        /// <summary>
        /// Sends the quantity already held by the displayed item; an id not found in Items does
        /// nothing.
        /// </summary>
        async Task QuantityChange(int id)
        {
            ProductModel item = Items.FirstOrDefault(f => f.Id == id);
            if (item == null)
                return;
            await BaseChangeQuantity(id, item.Quantity);

        }

        async Task SearchProducts()
        {
            // Filtering starts at three characters; a shorter or missing text restores the full
            // list.
            if (SearchText != null && SearchText.ToCharArray().Count() > 2)
            {
                string upperSearchText = SearchText.ToUpper();
                // Matching ignores case by upper-casing both sides: "abc" becomes "ABC" and
                // matches a SKU such as "XABC1", as well as a name or description containing it.
                var callItems = allItems.Where(w => w.Name.ToUpper().Contains(upperSearchText) ||
                                               w.SKU.ToUpper().Contains(upperSearchText) ||
                                               w.Description.ToUpper().Contains(upperSearchText)).ToList();

                if (callItems != null)
                    await Device.InvokeOnMainThreadAsync(() =>
                    {

                        // A fresh collection is assigned instead of clearing the old one, so
                        // SetProperty raises a single change for Items.
                        Items = new MvvmHelpers.ObservableRangeCollection<ProductModel>();
                        foreach (var item in callItems)
                            Items.Add(item);
                    });
            }
            else
            {
                // Restoring is skipped when the counts already match, which is taken to mean the
                // full list is on screen.
                if (Items.Count != allItems.Count)
                    await Device.InvokeOnMainThreadAsync(() =>
                    {
                        Items = new MvvmHelpers.ObservableRangeCollection<ProductModel>();
                        foreach (var item in allItems)
                            Items.Add(item);
                    });
            }
        }
    }
}
