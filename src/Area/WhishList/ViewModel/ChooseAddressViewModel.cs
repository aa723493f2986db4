/*
 * Builds the address picker's list from the addresses passed as navigation data. A final entry
 * with AddressId 0, carrying the localized "AddNewAddresses" text, is then appended.
 * ShippingViewModel reads a selected item with AddressId 0 as a request to open the new-address
 * page. Removing an address asks the server first and then drops the matching item from the list
 * on the main thread.
 */
namespace DALDELIO.Area.WhishList.ViewModel
{
    using DALDELIO.Extensions;
    using DALDELIO.Helper;
    using DALDELIO.Infrastructure;
    using DALDELIO.Infrastructure.Interfaces;
    using DALDELIO.Localize;
    using DALDELIO.Model.Customer;
    using MvvmHelpers;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows.Input;
    using Xamarin.Essentials;
    using Xamarin.Forms;

    public class ChooseAddressViewModel : BasePageViewModel
    {
        public ICommand RemoveAddressCommand { get; private set; }

        private ObservableRangeCollection<AddressListItem> _address;

        public ObservableRangeCollection<AddressListItem> Address
        {
            get { return _address; }
            set { SetProperty(ref _address, value); }
        }

        public ChooseAddressViewModel(IDependencyObj dependencyObj) : base(dependencyObj)
        {
            RemoveAddressCommand = new MvvmHelpers.Commands.AsyncCommand<int>(RemoveAddress);
        }

        public override async Task InitializeAsync(object navigationData)
        {
            // The collection is recreated on each initialization, so showing the popup again does
            // not add entries twice.
            Address = new ObservableRangeCollection<AddressListItem>();
            if (navigationData != null)
            {
                var addresses = (List<AddressDto>)navigationData;

                // For an empty list, lastAddress stays 0 and the loop adds nothing. For ids 4, 7
                // and 9, only the item with id 9 is flagged.
                int lastAddress = 0;

                if (addresses != null && addresses.Any())
                {
                    // The last address in the list is flagged IsLastOne, so it keeps no delete
                    // button.
                    lastAddress = addresses.Last().AddressId;
                }

                foreach (var address in addresses)
                {
                    Address.Add(new AddressListItem(address)
                    { IsLastOne = lastAddress == address.AddressId });
                }
            }

            // This entry is added even when no navigation data arrives, so the list holds at least
            // it. Its AddressId of 0 is the value ShippingViewModel.OpenAddress checks.
            Address.Add(new AddressListItem(new AddressDto
            {
                Address = LocalizeText.GetLocalize("AddNewAddresses"),
                Area = "",
                PostalCode = "",
                AddressId = 0
            }));

            await base.InitializeAsync(navigationData);
        }

        public async Task RemoveAddress(int id)
        {
            // The server removal is awaited before the local list changes, and a refused one
            // leaves the list as it is.
            if (!await CallAsync(() => UnityOfServices.CustomerService.RemoveAddresses(id, User.CustomerId))
                .ConfigureAwait(false))
                return;

            // The removal is queued to the main thread and not awaited, because after
            // ConfigureAwait(false) this code may be running on a background thread.
            var item = Address.FirstOrDefault(f => f.AddressId == id);

            Device.BeginInvokeOnMainThread(() => { Address.Remove(item); });
        }
    }
}
