/*
 * Lets the user choose between store pickup and delivery to a saved or new address for the
 * checkout cart received from the wish list page. It then fills the cart's pickup flag and its
 * shipping and billing address ids, and passes the cart to the payment page. SetAddress stores the
 * selection and updates the description text, and it keeps PickUpFromLR and FromAddress
 * consistent: choosing an address turns pickup off, and turning pickup on clears the address. New
 * addresses arrive through the "SendNewAddress" message sent by AddNewAddressViewModel.
 */
namespace DALDELIO.Area.WhishList.ViewModel
{
    using DALDELIO.Extensions;
    using DALDELIO.Infrastructure;
    using DALDELIO.Infrastructure.Interfaces;
    using DALDELIO.Localize;
    using DALDELIO.Model.Customer;
    using DALDELIO.Model.ShoppingCart;
    using MvvmHelpers.Commands;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows.Input;
    using Xamarin.Forms;

    public class ShippingViewModel : BasePageViewModel
    {
        /// <summary>
        /// Null means no delivery address is chosen. Validate accepts that only when pickup is on.
        /// </summary>
        private AddressDto SelectedAddress;

        private CheckoutCartDto CheckoutCart;

        public ICommand OpenAddressCommand { get; private set; }

        public ICommand ProceedCommand { get; private set; }

        private bool _pickUpFromLR;

        public bool PickUpFromLR
        {
            get => _pickUpFromLR;
            set
            {
                SetProperty(ref _pickUpFromLR, value);

                if (value)
                {
                    // SetAddress contains no await, so this blocking call finishes at once.
                    // SetAddress(null) does not touch PickUpFromLR, so the setter is not
                    // re-entered. A non-null address sets PickUpFromLR to false, which re-enters
                    // this setter with false and stops there.
                    SetAddress(null).ConfigureAwait(false).GetAwaiter().GetResult();
                }
            }
        }

        private bool _fromAddress;

        public bool FromAddress
        {
            get => _fromAddress;
            set
            {
                SetProperty(ref _fromAddress, value);
            }
        }

        private bool _showPickupInStore;

        public bool ShowPickupInStore
        {
            get => _showPickupInStore;
            set
            {
                SetProperty(ref _showPickupInStore, value);
            }
        }

        private string _addressDescription;

        public string AddressDescription
        {
            get => _addressDescription;
            set
            {
                SetProperty(ref _addressDescription, value);
            }
        }

        public ShippingViewModel(IDependencyObj dependencyObj) : base(dependencyObj)
        {
            OpenAddressCommand = new AsyncCommand(OpenAddress);
            ProceedCommand = new AsyncCommand(Proceed);

            // The sender type and key must match the Send in AddNewAddressViewModel.AddAddress,
            // and the received address becomes the selection.
            MessagingCenter.Subscribe<AddNewAddressViewModel, AddressDto>(this,
                "SendNewAddress", async (sender, newAddress) =>
                {
                    await SetAddress(newAddress).ConfigureAwait(false);
                });
        }

        public override async Task InitializeAsync(object navigationData)
        {
            CheckoutCart = (CheckoutCartDto)navigationData;
            // Whether store pickup is offered comes from the dashboard settings kept in
            // preferences.
            var dashboard = PreferencesExtension.GetDashboard();

            ShowPickupInStore = dashboard.EnablePickupInStore;

            // Each initialization starts with no address, so the prompt text is shown.
            await SetAddress(null).ConfigureAwait(false);

            await base.InitializeAsync(navigationData);
        }

        private async Task OpenAddress()
        {
            var addresses = await CallAsync(() => UnityOfServices.CustomerService.GetAddresses(User.CustomerId))
                                                    .ConfigureAwait(false);

            var result = await NavigationService.NavigateToPopupAsync<ChooseAddressViewModel>(addresses)
                                                .ConfigureAwait(false);

            if (result != null)
            {
                var addressItem = (AddressListItem)result;

                // AddressId 0 is the entry ChooseAddressViewModel appends. Picking it opens the
                // new-address page, whose result comes back through the message subscription
                // rather than here.
                if (addressItem.AddressId == 0)
                {
                    await NavigationService.NavigateToAsync<AddNewAddressViewModel>().ConfigureAwait(false);
                }
                else
                {
                    await SetAddress(addressItem.AddressDto).ConfigureAwait(false);
                }
            }
        }

        /// <summary>
        /// With an address, the description comes from it, PickUpFromLR becomes false and
        /// FromAddress becomes true. With null, the localized prompt is shown, FromAddress becomes
        /// false and PickUpFromLR is left unchanged.
        /// </summary>
        private async Task SetAddress(AddressDto addressDto)
        {
            SelectedAddress = addressDto;
            AddressDescription = SelectedAddress == null ? LocalizeText.GetLocalize("Pleaseselectanaddress") : SelectedAddress.AddressDescription;

            if (addressDto != null)
            {
                PickUpFromLR = false;
                FromAddress = true;
            }

            if (addressDto == null)
            {
                FromAddress = false;
            }
        }

        private async Task Proceed()
        {
            if (await Validate())
            {
                CheckoutCart.PickupInStore = PickUpFromLR;

                // A shipping address id is written only for delivery. For pickup, the cart's
                // ShippingAddressId is left as it came.
                if (!PickUpFromLR && SelectedAddress != null)
                {
                    CheckoutCart.ShippingAddressId = SelectedAddress.AddressId;
                }

                // For billing, an address flagged BillingAddress wins, and otherwise the first
                // address is used. For addresses A (not billing) and B (billing), B is chosen. If
                // neither is flagged, A is chosen. With no addresses at all, BillingAddressId is
                // left unset.
                var addresses = await CallAsync(() => UnityOfServices.CustomerService.GetAddresses(User.CustomerId))
                                                      .ConfigureAwait(false);

                var billAddress = addresses.FirstOrDefault(f => f.BillingAddress == true);

                if (billAddress != null)
                {
                    CheckoutCart.BillingAddressId = billAddress.AddressId;
                }
                else
                {
                    billAddress = addresses.FirstOrDefault();

                    if(billAddress != null)
                    {
                        CheckoutCart.BillingAddressId = billAddress.AddressId;
                    }
                }

                await NavigationService.NavigateToAsync<ChoosePaymentViewModel>(CheckoutCart).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// The only rule checked is that delivery needs an address. When it fails, a warning is
        /// shown and false is returned.
        /// </summary>
        private async Task<bool> Validate()
        {
            bool valid = true;

            if (!PickUpFromLR && SelectedAddress == null)
            {
                UserAlert(LocalizeText.GetLocalize("Warning"), LocalizeText.GetLocalize("Pleaseselectashippingmethod"), "", "");
                valid = false;
            }

            return valid;
        }
    }
}
