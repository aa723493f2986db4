/*
 * Collects a new shipping address, with the name fields prefilled from the customer's record, and
 * submits it through the customer service. After a successful add, it publishes the created
 * address under the "SendNewAddress" key and navigates back. ShippingViewModel subscribes to that
 * key and makes the address its selection. InitializeAsync has to run before the command so the
 * name fields hold the customer's data, while the address, area and postal code start empty.
 */
namespace DALDELIO.Area.WhishList.ViewModel
{
    using DALDELIO.Helper;
    using DALDELIO.Infrastructure;
    using DALDELIO.Infrastructure.Interfaces;
    using DALDELIO.Model.Customer;
    using System.Threading.Tasks;
    using System.Windows.Input;
    using Xamarin.Forms;

    public class AddNewAddressViewModel : BasePageViewModel
    {
        private string _name;

        public string Name
        {
            get
            {
                return _name;
            }

            set
            {
                SetProperty(ref _name, value);
            }
        }

        private string _surname;

        public string Surname
        {
            get
            {
                return _surname;
            }

            set
            {
                SetProperty(ref _surname, value);
            }
        }

        private string _address;

        public string Address
        {
            get
            {
                return _address;
            }

            set
            {
                SetProperty(ref _address, value);
            }
        }

        private string _areaCity;

        public string AreaCity
        {
            get
            {
                return _areaCity;
            }

            set
            {
                SetProperty(ref _areaCity, value);
            }
        }

        private string _postalCode;

        public string PostalCode
        {
            get
            {
                return _postalCode;
            }

            set
            {
                SetProperty(ref _postalCode, value);
            }
        }

        public ICommand AddAddressCommand { get; private set; }

        public AddNewAddressViewModel(IDependencyObj dependencyObj) : base(dependencyObj)
        {
            // The command wraps AddAddress so the view can bind to it.
            AddAddressCommand = new MvvmHelpers.Commands.AsyncCommand(AddAddress);
        }

        public override async Task InitializeAsync(object navigationData)
        {
            // Because of ConfigureAwait(false), the code after this call may run off the UI
            // thread, so the bound properties are set on the main thread below. If no customer
            // comes back, every field keeps its previous value.
            var customerData = await CallAsync(() => UnityOfServices.CustomerService.GetCustomer(User.CustomerId))
                .ConfigureAwait(false);

            if (customerData != null)
            {
                await MainThreadHelper.ExecuteOnMainThread(async () =>
                {
                    Name = customerData.FirstName;
                    Surname = customerData.LastName;
                    Address = string.Empty;
                    AreaCity = string.Empty;
                    PostalCode = string.Empty;
                }).ConfigureAwait(false);
            }

            // Base initialization runs only after the fields are filled.
            await base.InitializeAsync(navigationData);
        }

        private async Task AddAddress()
        {
            // Each new address is created as a non-billing address for the logged-in customer.
            // ShippingViewModel.Proceed chooses the billing address separately.
            var newAddressDto = new AddressDto
            {
                FirstName = Name,
                LastName = Surname,
                Address = Address,
                Area = AreaCity,
                PostalCode = PostalCode,
                BillingAddress = false,
                CustomerId = User.CustomerId
            };

            await CallWithCallBackAsync(() => UnityOfServices.CustomerService.AddAddresses(newAddressDto),
                async (newAddress) =>
                {
                    // The sender type and key must match the Subscribe call in ShippingViewModel.
                    // The message is sent before navigating back so the shipping page already
                    // holds the new address when it shows again.
                    MessagingCenter.Send(this, "SendNewAddress", newAddress);

                    await NavigationService.NavigateBackAsync();
                }).ConfigureAwait(false);
        }
    }
}
