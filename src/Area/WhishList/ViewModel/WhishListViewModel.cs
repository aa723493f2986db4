/*
 * Shows the cart contents, the total and a role-dependent message each time the page appears, and
 * starts checkout by sending a CheckoutCartDto on to ShippingViewModel. Cart data comes from the
 * copy stored in preferences, or from the shopping cart service when none is stored. Removing a
 * product or changing a quantity goes through base-class helpers. The totals are then refreshed
 * with GetCartItems(true), which keeps the Items collection as it is instead of rebuilding it.
 */
namespace DALDELIO.Area.WhishList.ViewModel
{
    using DALDELIO.Extensions;
    using DALDELIO.Helper;
    using DALDELIO.Infrastructure;
    using DALDELIO.Infrastructure.Interfaces;
    using DALDELIO.Localize;
    using DALDELIO.Model.Catalog;
    using DALDELIO.Model.ShoppingCart;
    using DALDELIO.Model.Store;
    using MvvmHelpers;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows.Input;
    using Xamarin.Essentials;

    public class WhishListViewModel : BasePageViewModel
    {
        public ICommand RemoveProductCommand { get; private set; }

        public ICommand ProceedOrderCommand { get; private set; }

        public ICommand ValueChangedCommand { get; private set; }

        private ShoppingCartOutputDto shoppingCartOutput;

        private ObservableRangeCollection<ProductModel> _items;

        public ObservableRangeCollection<ProductModel> Items
        {
            get
            {
                return _items;
            }

            set
            {
                SetProperty(ref _items, value);
            }
        }

        private string _totalValue;

        public string TotalValue
        {
            get
            {
                return _totalValue;
            }

            set
            {
                SetProperty(ref _totalValue, value);
            }
        }

        private string _notes;

        public string Notes
        {
            get
            {
                return _notes;
            }

            set
            {
                SetProperty(ref _notes, value);
            }
        }

        private int _itemsCount;

        public int ItemsCount
        {
            get
            {
                return _itemsCount;
            }

            set
            {
                SetProperty(ref _itemsCount, value);
            }
        }

        /// <summary>
        /// GetCartItems sets this to ItemsCount * 216, so three cart lines give 648.
        /// </summary>
        private int _heightRequest;

        public int HeightRequest
        {
            get
            {
                return _heightRequest;
            }

            set
            {
                SetProperty(ref _heightRequest, value);
            }
        }

        private string _whishListMessage;

        public string WhishListMessage
        {
            get
            {
                return _whishListMessage;
            }

            set
            {
                SetProperty(ref _whishListMessage, value);
            }
        }

        public WhishListViewModel(IDependencyObj dependencyObj) : base(dependencyObj)
        {
            ProceedOrderCommand = new MvvmHelpers.Commands.AsyncCommand(ProceedToOrder);
            RemoveProductCommand = new MvvmHelpers.Commands.AsyncCommand<int>(RemoveProduct);
            ValueChangedCommand = new MvvmHelpers.Commands.AsyncCommand<int>(ChangeQuantity);
        }

        /// <summary>
        /// The message is set before the cart is loaded and the Items list rebuilt.
        /// </summary>
        public override async Task OnPageAppearing()
        {
            await SetWhishListMessage().ConfigureAwait(false);
            await GetCartItems(false).ConfigureAwait(false);
            await base.OnPageAppearing();
        }

        private async Task SetWhishListMessage()
        {
            StoreStringResourceDto resource = null;

            // Guests, a null user and missing stored strings all fall through to the empty default
            // resource below.
            if (User != null && !User.IsGuest)
            {
                var resources = PreferencesExtension.GetLocalizeStrings();

                if (resources != null)
                {
                    var user = await CallAsync(() => UnityOfServices.CustomerService.GetCustomer(User.CustomerId), false)
                        .ConfigureAwait(false);

                    if (user != null)
                    {
                        // Each listed RoleId picks one resource name. Any other RoleId, or a name
                        // not found among the stored strings, leaves resource null.
                        if (user.RoleId == 9)
                        {
                            resource = resources.FirstOrDefault(f => f.resource_name == "WhishListMessagePartner");
                        }
                        else if (user.RoleId == 10)
                        {
                            resource = resources.FirstOrDefault(f => f.resource_name == "WhishListMessageClub");
                        }
                        else if (user.RoleId == 0 || user.RoleId == 3)
                        {
                            resource = resources.FirstOrDefault(f => f.resource_name == "WhishListMessageRegister");
                        }
                    }
                }
            }

            if (resource == null)
            {
                // This makes sure resource is not null when its value is read below.
                resource = new StoreStringResourceDto();
            }

            // After the awaited call with ConfigureAwait(false), this code may be off the UI
            // thread, so the bound property is then set through the main thread.
            if (!MainThread.IsMainThread)
            {
                MainThread.BeginInvokeOnMainThread(() => WhishListMessage = resource.resource_value);
            }
            else
            {
                WhishListMessage = resource.resource_value;
            }
        }

        private async Task GetCartItems(bool notChangeItems = false)
        {
            // A stored wish list takes precedence over the service. ChoosePaymentViewModel clears
            // it after checkout.
            shoppingCartOutput = PreferencesExtension.GetWishList();

            if (shoppingCartOutput == null)
            {
                var shoppingCart = new ShoppingCartDto
                {
                    CustomerId = User.CustomerId,
                    StoreId = StoreId
                };

                shoppingCartOutput = await UnityOfServices.ShoppingCartService.Cart(shoppingCart).ConfigureAwait(false);
            }

            TotalValue = shoppingCartOutput.Total;
            // ItemsCount counts cart lines, while the badge below sums their quantities. Lines
            // with quantities 2 and 3 give ItemsCount 2, HeightRequest 432 and a badge of "5".
            ItemsCount = shoppingCartOutput.ShoppingCartItems.Count();
            HeightRequest = ItemsCount * 216;
            // Notes are reset on every read, including the refreshes after a remove or a quantity
            // change.
            Notes = string.Empty;

            if (!notChangeItems)
            {
                Items = new ObservableRangeCollection<ProductModel>();

                foreach (var product in shoppingCartOutput.ShoppingCartItems)
                {
                    // Cart lines sharing a product Id are merged into one ProductModel with their
                    // quantities summed. For example, Id 5 with quantity 1 and Id 5 with quantity
                    // 2 become one item with quantity 3. Duplicates are never added, so only one
                    // entry matches.
                    if (Items.Any(a => a.Id == product.Id))
                    {
                        for (int i = 0; i < Items.Count; i++)
                        {
                            if (Items[i].Id == product.Id)
                            {
                                Items[i].Quantity = Items[i].Quantity + product.Quantity;
                            }
                        }
                    }
                    else
                    {
                        Items.Add(new ProductModel(product));
                    }
                }

                // The badge count is set here only when Items is rebuilt, not on the refresh path.
                var sum = shoppingCartOutput.ShoppingCartItems.Select(s => s.Quantity).Sum();
                var itemsCount = sum.ToString();

                SetWishListCount(itemsCount);
            }
        }

        public async Task ProceedToOrder()
        {
            // Guests get a registration prompt and an empty list gets a warning. Only then is a
            // cart built, with line breaks removed from Notes.
            if (User.IsGuest)
            {
                UserAlert("DALDELIO", LocalizeText.GetLocalize("PleaseRegisterFirst"), "", "");
            }
            else if (Items.Count == 0)
            {
                UserAlert("DALDELIO", LocalizeText.GetLocalize("PleaseAddProducts"), "", "");
            }
            else
            {
                var checkout = new CheckoutCartDto
                {
                    CustomerId = User.CustomerId,
                    Notes = Notes.Replace("\n", string.Empty),
                    StoreId = StoreId
                };

                await NavigationService.NavigateToAsync<ShippingViewModel>(checkout).ConfigureAwait(false);
            }
        }

        public async Task RemoveProduct(int id)
        {
            // A null result leaves the list untouched. Otherwise the item is removed locally and
            // only the totals are reloaded.
            var shoppingCartOutput = await BaseRemoveProduct(id).ConfigureAwait(false);

            if (shoppingCartOutput != null)
            {
                var item = Items.FirstOrDefault(f => f.Id == id);
                Items.Remove(item);

                await GetCartItems(true).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// The item's current Quantity is sent to the base helper. A quantity of 0 removes the item
        /// from the list whatever the helper returns, but the totals are reloaded only when it
        /// returns a product.
        /// </summary>
        public async Task ChangeQuantity(int id)
        {
            var item = Items.FirstOrDefault(f => f.Id == id);

            if (item != null)
            {
                var productInCart = await BaseChangeQuantity(id, item.Quantity).ConfigureAwait(false);

                if (item.Quantity == 0)
                {
                    Items.Remove(item);
                }

                if (productInCart != null)
                {
                    await GetCartItems(true).ConfigureAwait(false);
                }
            }
        }
    }
}
