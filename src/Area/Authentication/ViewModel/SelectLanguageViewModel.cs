/*
 * Lists stores from StoreService and, when one is chosen, fetches that store's info, saves it on
 * User and opens LoginViemModel. InitializeAsync picks GetAllStores or GetStores from its
 * navigation data, and a null reply keeps the empty list made in the constructor.
 */
using DALDELIO.Infrastructure;
using DALDELIO.Infrastructure.Interfaces;
using DALDELIO.Model.Store;
using MvvmHelpers;
using MvvmHelpers.Commands;
using System.Threading.Tasks;
using System.Windows.Input;

namespace DALDELIO.Area.Authentication.ViewModel
{
    /// <summary>
    /// Store choice: lists the stores, and the chosen store's info becomes the app's store before
    /// the login page opens.
    /// </summary>
    public class SelectLanguageViewModel : BasePageViewModel
    {
        private ObservableRangeCollection<StoreDto> _stores;
        private StoreDto _selectedCountry;

        public ICommand SelectionChangedCommand { get; private set; }

        public ObservableRangeCollection<StoreDto> Stores { get => _stores; set => SetProperty(ref _stores, value); }

        public StoreDto SelectedCountry { get => _selectedCountry; set => SetProperty(ref _selectedCountry, value); }

        public SelectLanguageViewModel(IDependencyObj dependencyObj) : base(dependencyObj)
        {
            SelectionChangedCommand = new AsyncCommand(SelectionChanged);
            Stores = new ObservableRangeCollection<StoreDto>();
        }

        /// <summary>
        /// True as navigation data (an admin changing the store from Settings) lists every store.
        /// </summary>
        public override async Task InitializeAsync(object navigationData)
        {
            var allStores = navigationData is bool all && all;
            // Stores is replaced by a new collection, so the page sees one property change rather
            // than item-by-item updates.
            var stores = await CallAsync(() => allStores ? UnityOfServices.StoreService.GetAllStores() : UnityOfServices.StoreService.GetStores()).ConfigureAwait(false);
            if (stores != null)
                Stores = new ObservableRangeCollection<StoreDto>(stores);
        }

        private async Task SelectionChanged()
        {
            if (SelectedCountry == null)
                return;

            // A null store info leaves the user on this list with the selection kept. The store is
            // saved only after its info arrives, and the login page opens only once saving
            // finishes.
            var storeInfo = await CallAsync(() => UnityOfServices.StoreService.GetStoreInfo(SelectedCountry.id)).ConfigureAwait(false);
            if (storeInfo == null)
                return;

            await User.SetStore(storeInfo).ConfigureAwait(false);
            await NavigationService.NavigateToAsync<LoginViemModel>().ConfigureAwait(false);
        }
    }
}
