/*
 * Shows a rotating set of snap offers read from stored preferences and flattens the selected
 * offer's details into bindable properties. On appearing, the list is rebuilt and the offer whose
 * Id equals Parameter is selected. Its index is broadcast through MessagingCenter under
 * "SnapOffersSelectedIndex", and SetProductData then fills the detail fields. SnapOfferChange
 * reacts to rotator index changes and runs SetProductData again for the new offer. The wish list
 * and quantity commands act on SelectedSnapOffer and switch the view between the add button and
 * the quantity changer.
 */
using Acr.UserDialogs;
using DALDELIO.Infrastructure;
using DALDELIO.Infrastructure.Interfaces;
using DALDELIO.Model.Catalog;
using DALDELIO.Model.ShoppingCart;
using MvvmHelpers;
using MvvmHelpers.Commands;
using Newtonsoft.Json;
using Syncfusion.SfRotator.XForms;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DALDELIO.Extensions;
using DALDELIO.Localize;

namespace DALDELIO.Area.Catalog.ViewModel
{
    public class SnapOffersViewModel : BasePageViewModel
    {
        private ObservableRangeCollection<ProductDto> _snapOffers;
        /// <summary>
        /// The offer whose details are currently shown. It stays null until a match is found, and
        /// every command that uses it does nothing while it is null.
        /// </summary>
        private ProductDto SelectedSnapOffer;
        private int _selectedIndex;
        private string _oldPrice;
        private string _price;
        private string _sku;
        private string _offerExpires;
        private string _shortDescription;
        private string _name;
        private string _snapOfferImage;
        private string _ribbon;
        private bool _showRibbon;
        private bool _showExpireOffer;
        private bool _showMoveToWishList;
        private bool _showQuantityChanger;
        private int _quantity;
        private bool _showOldPrice;
        /// <summary>
        /// Holds only the formatted end date. OfferExpires embeds it in the full localized
        /// sentence.
        /// </summary>
        private string _offerExpiresDate;

        #region "Commands"
        public ICommand MoveToWishListCommand { get; private set; }
        public ICommand ProductInfoCommand { get; private set; }
        public ICommand SnapOfferChangeCommand { get; private set; }
        public ICommand QuantityChangeCommand { get; private set; }
        public ICommand OvverBackButtonCommand { get; private set; }
        #endregion

        #region "Properties"
        public ObservableRangeCollection<ProductDto> SnapOffers
        {
            get => _snapOffers;
            set => SetProperty(ref _snapOffers, value);
        }
        public int SelectedIndex
        {
            get => _selectedIndex;
            set => SetProperty(ref _selectedIndex, value);
        }
        public string OldPrice
        {
            get => _oldPrice;
            set => SetProperty(ref _oldPrice, value);
        }
        public string Price
        {
            get => _price;
            set => SetProperty(ref _price, value);
        }
        public string SKU
        {
            get => _sku;
            set => SetProperty(ref _sku, value);
        }
        public string OfferExpires
        {
            get => _offerExpires;
            set => SetProperty(ref _offerExpires, value);
        }
        public string ShortDescription
        {
            get => _shortDescription;
            set => SetProperty(ref _shortDescription, value);
        }
        public string Name
        {
            get => _name;
            set => SetProperty(ref _name, value);
        }
        public string SnapOfferImage
        {
            get => _snapOfferImage;
            set => SetProperty(ref _snapOfferImage, value);
        }
        public string Ribbon
        {
            get => _ribbon;
            set => SetProperty(ref _ribbon, value);
        }

        public bool ShowRibbon
        {
            get => _showRibbon;
            set => SetProperty(ref _showRibbon, value);
        }
        public bool ShowExpireOffer
        {
            get => _showExpireOffer;
            set => SetProperty(ref _showExpireOffer, value);
        }
        public bool ShowMoveToWishList
        {
            get => _showMoveToWishList;
            set => SetProperty(ref _showMoveToWishList, value);
        }
        public bool ShowQuantityChanger
        {
            get => _showQuantityChanger;
            set => SetProperty(ref _showQuantityChanger, value);
        }
        public int Quantity
        {
            get => _quantity;
            set => SetProperty(ref _quantity, value);
        }
        public bool ShowOldPrice
        {
            get => _showOldPrice;
            set => SetProperty(ref _showOldPrice, value);
        }
        public string OfferExpiresDate
        {
            get => _offerExpiresDate;
            set => SetProperty(ref _offerExpiresDate, value);
        }
        #endregion

        public SnapOffersViewModel(IDependencyObj dependencyObj) : base(dependencyObj)
        {
            MoveToWishListCommand = new AsyncCommand(MoveToWishList);
            ProductInfoCommand = new AsyncCommand(ProductInfo);
            SnapOfferChangeCommand = new AsyncCommand<object>(SnapOfferChange);
            QuantityChangeCommand = new AsyncCommand(QuantityChange);
            // This command goes back a single page, while the back button override returns to the
            // dashboard.
            OvverBackButtonCommand = new AsyncCommand(async () => { await NavigationService.NavigateBackAsync(); });

            // The quantity changer stays hidden until SetProductData decides from the wish list
            // whether the offer is already in it.
            ShowQuantityChanger = false;
            SnapOffers = new ObservableRangeCollection<ProductDto>();
        }

        public override async Task BackButtonAsync()
        {
            await NavigationService.NavigateBackToDashBoardAsync();
        }


        public override async Task OnPageAppearing()
        {
            // Resets the rotator position before the list is rebuilt.
            SelectedIndex = 0;
            // A new collection is built on each appearance, so offers are not duplicated when the
            // page appears again.
            SnapOffers = new ObservableRangeCollection<ProductDto>();
            var items = PreferencesExtension.GetSnapOffers();
            if (items != null)
            {
                foreach (var item in items)
                {
                    SnapOffers.Add(item
                        );
                }
                // If no offer matches Parameter, SelectedSnapOffer is null, IndexOf returns -1,
                // and no product data is set.
                SelectedSnapOffer = SnapOffers.FirstOrDefault(f => f.Id == (int)Parameter);
                SelectedIndex = SnapOffers.IndexOf(SelectedSnapOffer);
                // The index is sent before the detail fields are set, and it is sent even when it
                // is -1.
                MessagingCenter.Send<SnapOffersViewModel, int>(this, "SnapOffersSelectedIndex", SelectedIndex);
                if (SelectedSnapOffer != null)
                    await SetProductData(SelectedSnapOffer).ConfigureAwait(false);
            }
            await base.OnPageAppearing();
        }

        /// <summary>
        /// Runs synchronously between the loading indicator calls and returns an already completed
        /// task. The offer is matched by Id against the ShoppingCartItems of the stored wish list.
        /// A missing entry or a quantity of 0 shows the add button, while a quantity of 3 shows the
        /// changer with Quantity 3.
        /// </summary>
        private Task SetProductData(ProductDto product)
        {
            dialogs.ShowLoading();
            var wishListResponse = PreferencesExtension.GetWishList();
            var cartProduct = wishListResponse?.ShoppingCartItems?.FirstOrDefault(f => f.Id == product.Id);

            OldPrice = product.OldPrice;
            Price = product.Price;
            // The old price is shown only when its numeric value is positive.
            ShowOldPrice = product.OldPriceValue > 0;
            SKU = LocalizeText.GetLocalize("Code") + ": " + product.SKU;
            ShortDescription = product.SnapOfferShortDescription;
            Name = product.Name;
            ShowExpireOffer = product.SnapOfferEndDate != null;
            // A null end date gives a null string here, and ShowExpireOffer is false in that case.
            // Otherwise the date is formatted as a two-digit day and month and a four-digit year,
            // separated by dots.
            OfferExpiresDate = product.SnapOfferEndDate?.ToString("dd.MM.yyyy");
            // The date is wrapped in HTML bold tags inside the localized text.
            OfferExpires = LocalizeText.GetLocalize("OfferExpires") + " <b> " + OfferExpiresDate + " </b>";
            SnapOfferImage = product.SnapOfferDetailImageUrl;
            Ribbon = product.SnapOfferRibbonText;
            ShowRibbon = !string.IsNullOrEmpty(product.SnapOfferRibbonText);
            // These two flags are always opposite, so exactly one of the add button and the
            // quantity changer is visible.
            ShowMoveToWishList = cartProduct == null || cartProduct.Quantity == 0;
            ShowQuantityChanger = cartProduct != null && cartProduct.Quantity > 0;
            Quantity = cartProduct?.Quantity ?? 0;
            dialogs.HideLoading();
            return Task.FromResult(true);
        }

        private async Task MoveToWishList()
        {
            if (SelectedSnapOffer != null)
            {
                await BaseMoveProductToWishList(SelectedSnapOffer.Id).ConfigureAwait(false);
                // After adding, the state is updated locally to a quantity of 1 rather than by
                // rereading the wish list.
                Quantity = 1;
                ShowMoveToWishList = false;
                ShowQuantityChanger = true;
            }
        }

        private async Task ProductInfo()
        {
            if (SelectedSnapOffer != null)
            {
                // Passes null instead of the stored wish list, unlike the search page, which
                // supplies it when building each ProductModel.
                var item = new ProductModel(SelectedSnapOffer, null);
                await NavigationService.NavigateToPopupAsync<ProductInfoViewModel>(item).ConfigureAwait(false);
            }
        }
        private async Task QuantityChange()
        {
            if (SelectedSnapOffer != null)
            {
                // Sends the current Quantity value. The flags are then recomputed, so a quantity
                // of 0 brings back the add button.
                await BaseChangeQuantity(SelectedSnapOffer.Id, Quantity).ConfigureAwait(false);
                ShowMoveToWishList = Quantity == 0;
                ShowQuantityChanger = Quantity > 0;
            }

        }

        private async Task SnapOfferChange(object e)
        {
            // Only index-change event args from the rotator are handled, and any other argument is
            // ignored.
            if (e is SelectedIndexChangedEventArgs)
            {
                var items = (SelectedIndexChangedEventArgs)e;
                SelectedIndex = Convert.ToInt32(items.Index);
                // The new index selects the offer from SnapOffers, and the detail fields are then
                // refreshed for it.
                SelectedSnapOffer = SnapOffers[SelectedIndex];
                await SetProductData(SelectedSnapOffer);
            }
        }
    }
}
