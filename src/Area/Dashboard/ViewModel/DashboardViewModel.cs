/*
 * Fills the dashboard from three sources: the dashboard and categories, cached through
 * PreferencesExtension, and a magazine list kept in _Magazines. InitializeAsync fetches all three
 * in parallel. OnPageAppearing then sets the images from the cached dashboard and reloads snap
 * offers. It picks the currently active magazine from _Magazines, so the LR World button depends
 * on GetMagazines having filled that list. It also starts a version check and switches to the
 * Notifications tab when the app was opened from a notification.
 */
using FFImageLoading;
using DALDELIO.Area.Catalog.ViewModel;
using DALDELIO.Area.Magazine.ViewModel;
using DALDELIO.Area.Notifications.ViewModel;
using DALDELIO.Extensions;
using DALDELIO.Infrastructure;
using DALDELIO.Infrastructure.Interfaces;
using DALDELIO.Localize;
using DALDELIO.Model.Catalog;
using DALDELIO.Model.Magazine;
using MvvmHelpers.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
namespace DALDELIO.Area.Dashboard.ViewModel
{
    public class DashboardViewModel : BasePageViewModel
    {
        public DashboardViewModel(IDependencyObj dependencyObj) : base(dependencyObj)
        {
            GotoCatalogCommand = new MvvmHelpers.Commands.AsyncCommand(GotoCatalog);
            GotoLrWorldCommand = new AsyncCommand(GotoLrWorld);
            GotoABOCommand = new AsyncCommand(GotoABO);
            GotoSnapOffersCommand = new AsyncCommand<int>(GotoSnapOffers);
            SnapOffers = new MvvmHelpers.ObservableRangeCollection<ProductDto>();
            _Magazines = new List<MagazineDto>();
            IsRoutePage = true;
        }
        private MvvmHelpers.ObservableRangeCollection<ProductDto> _snapOffers;
        private string _lRWorldImage;
        private string _aboImage;
        private string _collectionImage;
        private string _emptySnapOfferImage;
        private string _lRWorldCaption;
        private bool _showSnapOffers;
        private bool _showEmptySnapOffers;
        private bool _showOneSnapOffers;
        private bool _showLrWorldButton;
        private ProductDto _oneSnapOffer;
        /// <summary>
        /// Read by SetMagazine and GotoLrWorld. GetMagazines refills this list in place and never
        /// replaces it.
        /// </summary>
        private List<MagazineDto> _Magazines;
        public System.Windows.Input.ICommand GotoCatalogCommand { get; private set; }
        public System.Windows.Input.ICommand GotoLrWorldCommand { get; private set; }
        public System.Windows.Input.ICommand GotoABOCommand { get; private set; }
        public System.Windows.Input.ICommand GotoSnapOffersCommand { get; private set; }
        public MvvmHelpers.ObservableRangeCollection<ProductDto> SnapOffers
        {
            get => _snapOffers;
            set => SetProperty(ref _snapOffers, value);
        }
        public string LRWorldImage
        {
            get => _lRWorldImage;
            set => SetProperty(ref _lRWorldImage, value);
        }
        public string ABOImage
        {
            get => _aboImage;
            set => SetProperty(ref _aboImage, value);
        }
        public string CollectionImage
        {
            get => _collectionImage;
            set => SetProperty(ref _collectionImage, value);
        }
        public string EmptySnapOfferImage
        {
            get => _emptySnapOfferImage;
            set => SetProperty(ref _emptySnapOfferImage, value);
        }
        public string LRWorldCaption
        {
            get => _lRWorldCaption;
            set => SetProperty(ref _lRWorldCaption, value);
        }
        public bool ShowSnapOffers
        {
            get => _showSnapOffers;
            set => SetProperty(ref _showSnapOffers, value);
        }
        public bool ShowEmptySnapOffers
        {
            get => _showEmptySnapOffers;
            set => SetProperty(ref _showEmptySnapOffers, value);
        }
        public bool ShowOneSnapOffers
        {
            get => _showOneSnapOffers;
            set => SetProperty(ref _showOneSnapOffers, value);
        }
        public bool ShowLrWorldButton
        {
            get => _showLrWorldButton;
            set => SetProperty(ref _showLrWorldButton, value);
        }
        public ProductDto OneSnapOffer
        {
            get => _oneSnapOffer;
            set => SetProperty(ref _oneSnapOffer, value);
        }
        public override async Task InitializeAsync(object navigationData)
        {
            var dashboardTask = GetDashboard();
            var categoryTask = GetCategories();
            var magazineTask = GetMagazines();
            // The three requests run at the same time, and base initialization waits until all of
            // them finish. Because of ConfigureAwait(false), the code after this point may not run
            // on the UI thread.
            await Task.WhenAll(dashboardTask, categoryTask, magazineTask).ConfigureAwait(false);
            await base.InitializeAsync(navigationData);
        }
        private async Task GetCategories()
        {
            // Only a non-null result is cached, so a failed call leaves the previously stored
            // categories in place.
            var Ret = await this.CallAsync(() => UnityOfServices.CatalogService.GetCategories(StoreId)).ConfigureAwait(false);
            if (Ret != null)
            {

                PreferencesExtension.SetCategories(Ret);
            }
        }
        private async Task<DashboardDto> GetDashboard()
        {
            var Ret = await this.CallAsync(() => UnityOfServices.CatalogService.GetDashboard(StoreId)).ConfigureAwait(false);
            if (Ret != null)
            {

                PreferencesExtension.SetDashboard(Ret);
            }
            // The result is returned as well as cached, so SetDashboard can use it directly when
            // the cache was empty.
            return Ret;
        }
        private async Task GetMagazines()
        {
            var Ret = await this.CallAsync(() => UnityOfServices.MagazineService.GetAllMagazines(StoreId)).ConfigureAwait(false);
            // The list is cleared before the result is checked. A null reply therefore leaves no
            // magazines, which hides the LR World button and makes GotoLrWorld do nothing for
            // users who are not admins.
            _Magazines.Clear();
            if (Ret != null)
            {
                foreach (MagazineDto DtObj in Ret)
                {
                    _Magazines.Add(DtObj);
                }
            }
        }
        private async Task GetCustomerData()
        {
        }
        private async Task GetCart()
        {
            var shoppingCart = new DALDELIO.Model.ShoppingCart.ShoppingCartDto() { StoreId = StoreId, CustomerId = User.CustomerId };
            var Ret = await this.CallAsync(() => UnityOfServices.ShoppingCartService.Cart(shoppingCart)).ConfigureAwait(false);
            if (Ret != null)
            {
                string whishListCount = Ret.ShoppingCartItems.Select(s => s.Quantity).Sum().ToString();
                SetWishListCount(whishListCount);
            }
        }
        public override async Task OnPageAppearing()
        {
            // All three setters start together. SetMagazine contains no await and SetDashboard
            // awaits only when nothing is cached, so they mostly complete before the first await.
            var dashBoardTask = SetDashboard();
            var snapOfferTask = SetSnapOffers();
            var magazineTask = SetMagazine();
            await Task.WhenAll(dashBoardTask, snapOfferTask, magazineTask).ConfigureAwait(false);
            // The version check is posted to the main thread and not awaited, so OnPageAppearing
            // continues without waiting for it.
            Device.BeginInvokeOnMainThread(async () => {
                await CheckCurrentAppVersion();
            });

            string token = Plugin.FirebasePushNotification.CrossFirebasePushNotification.Current.Token;
            System.Console.WriteLine("----------------Dashboard-----------------");
            System.Console.WriteLine("Token: " + token);
            System.Console.WriteLine("---------------------------------");

            await CheckForNotification().ConfigureAwait(false);
            await base.OnPageAppearing();
        }
        private async Task SetSnapOffers()
        {
            var Ret = await this.CallAsync(() => UnityOfServices.CatalogService.GetSnapOffers(StoreId, 0, User.IsAdmin,User.CustomerId), false, "", true).ConfigureAwait(false);
            // The reply is stored even when it is null, so the cached snap offers always match the
            // latest call.
            PreferencesExtension.SetSnapOffers(Ret);
            // The list on screen is changed on the main thread because the call above resumes
            // without the UI context.
            await Device.InvokeOnMainThreadAsync(() =>
            {
                // A new collection is assigned on every appearance, so offers from an earlier load
                // never remain.
                SnapOffers = new MvvmHelpers.ObservableRangeCollection<ProductDto>();
                if (Ret != null)
                {
                    foreach (ProductDto item in Ret.Where(w => w.SnapOfferShowOnDashboard == true))
                    {
                        SnapOffers.Add(item);
                    }
                }
                // For example, with 0 shown offers only ShowEmptySnapOffers is true. With 1,
                // ShowSnapOffers and ShowOneSnapOffers are true and OneSnapOffer is set. With 3,
                // only ShowSnapOffers is true, and OneSnapOffer keeps whatever value it had
                // before.
                ShowSnapOffers = SnapOffers.Count > 0;
                ShowEmptySnapOffers = SnapOffers.Count == 0;
                ShowOneSnapOffers = SnapOffers.Count == 1;
                if (ShowOneSnapOffers)
                    OneSnapOffer = SnapOffers.FirstOrDefault();
            });
        }
        private async Task SetDashboard()
        {
            // The cached dashboard is used first, and the service is called only when nothing is
            // cached.
            var Ret = PreferencesExtension.GetDashboard();
            if (Ret == null)
                Ret = await GetDashboard().ConfigureAwait(false);
            if (Ret != null)
            {
                // Empty or missing image values are skipped, so each property keeps its previous
                // image rather than being cleared.
                if (!string.IsNullOrEmpty(Ret.LrWorldImage))
                {
                    LRWorldImage = Ret.LrWorldImage;
                }
                if (!string.IsNullOrEmpty(Ret.ABOImage))
                {
                    ABOImage = Ret.ABOImage;
                }
                if (!string.IsNullOrEmpty(Ret.CollectionImage))
                {
                    CollectionImage = Ret.CollectionImage;
                }
                if (!string.IsNullOrEmpty(Ret.SnapofferImage))
                {
                    EmptySnapOfferImage = Ret.SnapofferImage;
                }
            }
        }
        private async Task SetMagazine()
        {
            // A magazine is active when today's date falls between its start and end dates,
            // inclusive, comparing dates only. For example, a magazine ending on the 10th still
            // matches on the 10th. The first match in list order wins.
            MagazineDto magazine = _Magazines.FirstOrDefault(f => f.StartDate.Date <= DateTime.Now.Date && f.EndDate.Date >= DateTime.Now.Date);
            // The button is reset to hidden with the default caption, so it stays hidden when no
            // magazine is active today.
            ShowLrWorldButton = false;
            LRWorldCaption = LocalizeText.GetLocalize("LRWorld");
            if (magazine != null)
            {
                ShowLrWorldButton = true;
                LRWorldCaption = magazine.MagazineName;
            }
        }
        private async Task GotoCatalog()
        {
            await NavigationService.NavigateToAsync<CatalogViewModel>().ConfigureAwait(false);
        }
        private async Task GotoLrWorld()
        {
            MagazineDto magazineModel = null;
            // Admins who are not guests choose any magazine in a popup. Everyone else gets the
            // active one, chosen the same way as in SetMagazine.
            if (User.IsAdmin && !User.IsGuest)
            {
                var magazineObj = await NavigationService.NavigateToPopupAsync<ChooseMagazineViewModel>(_Magazines).ConfigureAwait(false);

                if (magazineObj != null)
                {
                    magazineModel = (MagazineDto)magazineObj;
                }
            }
            else
            {
                magazineModel = _Magazines.FirstOrDefault(f => f.StartDate.Date <= DateTime.Now.Date && f.EndDate.Date >= DateTime.Now.Date);
            }
            // A cancelled popup, or no active magazine, ends the command without navigating.
            if (magazineModel == null)
                return;
            // OnlyProducts decides whether the magazine opens as a product list or in the full
            // magazine view.
            if (magazineModel.OnlyProducts)
            {
                await NavigationService.NavigateToAsync<MagazineProductsViewModel>(magazineModel).ConfigureAwait(false);
            }
            else
            {
                await NavigationService.NavigateToAsync<MagazineViewModel>(magazineModel).ConfigureAwait(false);
            }
        }
        private async Task GotoABO()
        {
            await NavigationService.NavigateToAsync<ABOViewModel>(true).ConfigureAwait(false);
        }
        private async Task GotoSnapOffers(int id)
        {
            await NavigationService.NavigateToAsync<SnapOffersViewModel>(id).ConfigureAwait(false);
        }
        private async Task CheckForNotification()
        {
            bool FromNotification = PreferencesExtension.GetNotificationOpened();
            if (FromNotification)
            {
                // The flag is cleared before switching tabs, so later appearances of the dashboard
                // do not reopen the notifications tab.
                PreferencesExtension.SetNotificationOpened(false);
                // The notifications list is a tab of the main view, not a route. The switch is
                // posted, as the dashboard may appear while the shell is still being shown.
                Device.BeginInvokeOnMainThread(async () => await Shell.Current.GoToAsync("//Notifications"));
            }
        }

    }
}
