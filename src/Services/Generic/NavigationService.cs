using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Autofac;
using DALDELIO.Area.Authentication.View;
using DALDELIO.Area.Authentication.ViewModel;
using DALDELIO.Area.Catalog.View;
using DALDELIO.Area.Catalog.ViewModel;
using DALDELIO.Area.Dashboard.View;
using DALDELIO.Area.Dashboard.ViewModel;
using DALDELIO.Area.Magazine.View;
using DALDELIO.Area.Magazine.ViewModel;
using DALDELIO.Area.MyAccount.View;
using DALDELIO.Area.MyAccount.ViewModel;
using DALDELIO.Area.Notifications.View;
using DALDELIO.Area.Notifications.ViewModel;
using DALDELIO.Area.WhishList.View;
using DALDELIO.Area.WhishList.ViewModel;
using DALDELIO.Helper;
using DALDELIO.Infrastructure;
using DALDELIO.Infrastructure.Interfaces;
using DALDELIO.Model.Token;
using DALDELIO.Services.Generic.Interfaces;
using DALDELIO.Services.Interfaces;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace DALDELIO.Services.Generic
{
    /// <inheritdoc/>
    public class NavigationService : INavigationService
    {
        #region Fields

        /// <summary>
        /// Maps each view model type to the view type it shows. Filled once in the constructor;
        /// keys are unique because Dictionary.Add throws on a duplicate.
        /// </summary>
        protected readonly Dictionary<Type, Type> _mappings;

        #endregion

        #region Properties

        private IUnityOfServices UnityOfServices { get; set; }

        private IUserService User { get; set; }

        protected MainView CurrentMainView { get; set; }

        protected Application CurrentApplication => Application.Current;

        #endregion

        #region Constructors

        public NavigationService()
        {
            // The dictionary must exist before CreatePageViewModelMappings adds to it. A view
            // model mapped twice throws ArgumentException here, at construction.
            _mappings = new Dictionary<Type, Type>();
            CreatePageViewModelMappings();
        }

        #endregion

        #region Methods

        /// <inheritdoc />
        public async Task InitializeAsync(int appStoreId, AccountToken accountToken = null)
        {
            // A store id of 0 always leads to language selection, so an account token is ignored
            // until a store is set.
            if (appStoreId == 0)
            {
                await NavigateToAsync<SelectLanguageViewModel>().ConfigureAwait(false);
            }
            else if (accountToken == null)
            {
                await NavigateToAsync<LoginViemModel>().ConfigureAwait(false);
            }
            else
            {
                await NavigateToAsync<MainViewModel>().ConfigureAwait(false);
            }
        }

        /// <inheritdoc/>
        public Task NavigateToAsync<TViewModel>() where TViewModel : BasePageViewModel
        {
            // Page creation and MainPage changes are marshalled to the UI thread. The returned
            // task completes when the inner navigation finishes.
            return Device.InvokeOnMainThreadAsync(() => InternalNavigateToAsync(typeof(TViewModel), null));
        }

        /// <inheritdoc/>
        public Task NavigateToAsync<TViewModel>(object parameter) where TViewModel : BasePageViewModel
        {
            return Device.InvokeOnMainThreadAsync(() => InternalNavigateToAsync(typeof(TViewModel), parameter));
        }

        /// <inheritdoc/>
        public Task NavigateToAsync(Type viewModelType)
        {
            return Device.InvokeOnMainThreadAsync(() => InternalNavigateToAsync(viewModelType, null));
        }

        /// <inheritdoc/>
        public Task NavigateToAsync(Type viewModelType, object parameter)
        {
            return Device.InvokeOnMainThreadAsync(() => InternalNavigateToAsync(viewModelType, parameter));
        }

        /// <inheritdoc/>
        public async Task NavigateBackAsync()
        {
            await Device.InvokeOnMainThreadAsync(
            async () =>
            {
                // if is being managed by shell
                if (Shell.Current != null)
                {
                    // get back to the main page of the shell
                    await CurrentApplication.MainPage.Navigation.PopAsync();

                    // get the current page of the shell
                    var page = Shell.Current.CurrentPage;

                    // dispatch appearing event
                    if (page != null && page.BindingContext != null)
                    {
                        // The shell page's binding context must be a BasePageViewModel here, since
                        // the cast result is used directly.
                        await (page.BindingContext as BasePageViewModel).OnPageAppearing().
                            ConfigureAwait(false);
                    }
                }
                else
                {
                    // only allow to go back when is a page in the transparent navigation page context
                    if (CurrentApplication.MainPage is TransparentNavigationPage transparentNavigationPage)
                    {
                        // When MainPage is neither under shell nor a TransparentNavigationPage,
                        // going back does nothing.
                        await transparentNavigationPage.Navigation.PopAsync();
                    }
                }
            });
        }

        /// <summary>Internal method to navigate
        /// This is the method used to create the pages and bind the view with the view model
        /// There are three cases
        /// 1 - The page is been manage by shell
        /// 2 - The main page is the main view
        /// 3 - The main page is other than main view
        /// </summary>
        protected virtual async Task InternalNavigateToAsync(Type viewModelType, object parameter)
        {
            // These three view models always bypass shell routing and become, or are pushed onto,
            // the application's main page, even while a shell is active.
            if (Shell.Current == null ||
                viewModelType == typeof(LoginViemModel) ||
                viewModelType == typeof(SelectLanguageViewModel) ||
                viewModelType == typeof(MainViewModel))
            {
                await InternalNavigateToPageAsync(viewModelType, parameter);
            }
            else
            {
                // get the type of the view
                var viewType = GetPageTypeForViewModel(viewModelType);

                // create the navigation url based on current location
                var route = $"{Shell.Current.CurrentState.Location.OriginalString}/{viewType.Name}";

                // The route segment is the view type's name, so mapped view names double as shell
                // route names. The parameter goes in the query string only when the view model
                // carries a QueryPropertyAttribute. For example, QueryId "id" and parameter 5 give
                // ".../ProductInfoView?id=5".
                if (parameter != null)
                {
                    string attributeString = string.Empty;

                    // get the query property attribute of the view model
                    var viewAttribute = viewModelType.GetCustomAttributes().FirstOrDefault(f => f.GetType() == typeof(QueryPropertyAttribute));

                    // create the new route to pass correctly the parameter to next page
                    if (viewAttribute != null)
                    {
                        var attribute = (QueryPropertyAttribute)viewAttribute;
                        attributeString = $"{attribute.QueryId}={parameter}";
                    }

                    if (!string.IsNullOrEmpty(attributeString))
                    {
                        route += $"?{attributeString}";
                    }
                }

                // navigate to the view
                await Shell.Current.GoToAsync(route);


                // After GoToAsync, CurrentPage is the page just reached. A view model resolved
                // from the container overwrites whatever binding context that page had.
                var page = Shell.Current.CurrentPage;
                var viewModel = App.Container.Resolve(viewModelType) as BasePageViewModel;

                // this is critical to set correctly parameter because initialization
                // of view model is done after set the binding context (in InitializeAsync method)
                viewModel.Parameter = parameter;
                // The order is parameter, then binding, then InitializeAsync, then
                // OnPageAppearing, so the view model has its parameter before either call runs.
                page.BindingContext = viewModel;

                // dispatch the event to initialize
                await (page.BindingContext as BasePageViewModel).InitializeAsync(parameter).
                    ConfigureAwait(false);

                // dispatch appearing event
                await (page.BindingContext as BasePageViewModel).OnPageAppearing().
                    ConfigureAwait(false);
            }
        }

        /// <summary>Internal method to navigate to a page
        /// There are three cases
        /// 1 - Create and bind the main view
        /// 2 - The main page is the main view. Set initial view
        /// 3 - The main page is other than main view. Push a new view
        /// </summary>
        protected virtual async Task InternalNavigateToPageAsync(Type viewModelType, object parameter)
        {
            // Pages are created from _mappings, so an unmapped view model throws
            // KeyNotFoundException here.
            Page page = CreateAndBindPage(viewModelType, parameter);

            // A MainView always becomes the application root and is remembered in CurrentMainView.
            if (page is MainView)
            {
                CurrentMainView = (MainView)page;

                CurrentApplication.MainPage = CurrentMainView;
            }
            else if (CurrentApplication.MainPage is MainView)
            {
                // From MainView, a new page replaces it as MainPage inside a fresh navigation
                // stack rather than being pushed onto it.
                CurrentApplication.MainPage = new TransparentNavigationPage(page);
            }
            else
            {
                // An existing transparent stack gets the page pushed; any other main page is
                // replaced by a new stack.
                if (CurrentApplication.MainPage is TransparentNavigationPage navigationPage)
                {
                    await navigationPage.Navigation.PushAsync(page);
                }
                else
                {
                    CurrentApplication.MainPage = new TransparentNavigationPage(page);
                }
            }

            // Initialization runs after the page is shown. Unlike the shell path, OnPageAppearing
            // is not dispatched here.
            await (page.BindingContext as BasePageViewModel).InitializeAsync(parameter).
                ConfigureAwait(false);
        }

        /// <summary>Get view type mapping for a view model.</summary>
        protected Type GetPageTypeForViewModel(Type viewModelType)
        {
            // Any unmapped view model fails here with KeyNotFoundException, before a view is
            // created.
            if (!_mappings.ContainsKey(viewModelType))
            {
                throw new KeyNotFoundException($"No map for ${viewModelType} was found on navigation mappings");
            }

            return _mappings[viewModelType];
        }

        /// <summary>Create view an bind it with is view model
        /// This method is used to perform manual navigation
        /// </summary>
        protected Page CreateAndBindPage(Type viewModelType, object parameter)
        {
            // get the type of the view
            var viewType = GetPageTypeForViewModel(viewModelType);

            // validate type of view
            if (viewType == null)
            {
                throw new Exception($"Mapping type for {viewModelType} is not a page");
            }

            // create an instance of the view
            var page = Activator.CreateInstance(viewType) as Page;

            // resolve the view model
            var viewModel = App.Container.Resolve(viewModelType) as BasePageViewModel;

            // this is critical to set correctly parameter because initialization
            // of view model is done after set the binding context (in InitializeAsync method)
            viewModel.Parameter = parameter;

            // bind view model with view
            page.BindingContext = viewModel;

            return page;
        }


        /// <summary>Mapping view models with views.</summary>
        private void CreatePageViewModelMappings()
        {
            // Authentication Pages
            _mappings.Add(typeof(LoginViemModel), typeof(LoginViem));
            _mappings.Add(typeof(PasswordResetViewModel), typeof(PasswordResetView));
            _mappings.Add(typeof(RegisterViewModel), typeof(RegisterView));
            _mappings.Add(typeof(SelectLanguageViewModel), typeof(SelectLanguageView));
            _mappings.Add(typeof(PasswordResetActionViewModel), typeof(PasswordResetActionView));

            // Dashboard Pages
            _mappings.Add(typeof(DashboardViewModel), typeof(DashboardView));
            // MainView is the type InternalNavigateToPageAsync treats as the application root.
            _mappings.Add(typeof(MainViewModel), typeof(MainView));
            _mappings.Add(typeof(SettingsViewModel), typeof(SettingsView));
            _mappings.Add(typeof(AboutUsViewModel), typeof(AboutUsView));

            // Whish List Pages
            _mappings.Add(typeof(ChooseRoleViewModel), typeof(ChooseRoleView));

            // My Account Pages
            _mappings.Add(typeof(MyAccountViewModel), typeof(MyAccountView));

            // Notifications
            _mappings.Add(typeof(NotificationsViewModel), typeof(NotificationsView));
            _mappings.Add(typeof(NotificationsDetailViewModel), typeof(NotificationsDetailView));

            // Whish list
            _mappings.Add(typeof(WhishListViewModel), typeof(WhishListView));
            _mappings.Add(typeof(ShippingViewModel), typeof(ShippingView));
            _mappings.Add(typeof(ChooseAddressViewModel), typeof(ChooseAddressView));
            _mappings.Add(typeof(AddNewAddressViewModel), typeof(AddNewAddressView));
            _mappings.Add(typeof(ChoosePaymentViewModel), typeof(ChoosePaymentView));
            _mappings.Add(typeof(CompleteViewModel), typeof(CompleteView));

            // Catalog
            _mappings.Add(typeof(CatalogViewModel), typeof(CatalogView));
            _mappings.Add(typeof(ProductInfoViewModel), typeof(ProductInfoView));
            _mappings.Add(typeof(SearchProdutsViewModel), typeof(SearchProdutsView));
            _mappings.Add(typeof(SnapOffersViewModel), typeof(SnapOffersView));
            _mappings.Add(typeof(ABOViewModel), typeof(ABOView));

            // Magazine
            _mappings.Add(typeof(MagazineViewModel), typeof(MagazineView));
            _mappings.Add(typeof(ChooseMagazineViewModel), typeof(ChooseMagazineView));
            _mappings.Add(typeof(MagazineProductsViewModel), typeof(MagazineProductsView));
        }

        #endregion

        #region Popups
        /// <inheritdoc/>
        public Task<object> NavigateToPopupAsync<TViewModel>(bool defaultSize = false) where TViewModel : BasePageViewModel
        {
            // Popup views come from the same _mappings table as pages.
            return Device.InvokeOnMainThreadAsync(() => InternalNavigateToPopupAsync(typeof(TViewModel), null, defaultSize));
        }

        /// <inheritdoc/>
        public Task<object> NavigateToPopupAsync<TViewModel>(object parameter, bool defaultSize = false)
        {
            return Device.InvokeOnMainThreadAsync(() => InternalNavigateToPopupAsync(typeof(TViewModel), parameter, defaultSize));
        }

        /// <summary>
        /// Returns the popup's result, or null when no popup was created or there is no main page
        /// to show it on.
        /// </summary>
        protected virtual async Task<object> InternalNavigateToPopupAsync(Type viewModelType, object parameter, bool defaultSize = false)
        {
            var popUpPage = CreateAndBindPopup(viewModelType, parameter, defaultSize);

            if (popUpPage != null)
            {
                var currentPage = CurrentApplication.MainPage;
                if (currentPage != null)
                    return await currentPage.Navigation.ShowPopupAsync(popUpPage).ConfigureAwait(false);
            }

            return null;
        }

        /// <summary>
        /// The mapped type must derive from the toolkit Popup; otherwise the cast yields null and
        /// binding fails.
        /// </summary>
        protected Xamarin.CommunityToolkit.UI.Views.Popup CreateAndBindPopup(Type viewModelType, object parameter, bool defaultSize = false)
        {
            //get the type of the popup
            var popupType = GetPageTypeForViewModel(viewModelType);


            //validate if popup exists
            if (popupType == null)
            {
                throw new Exception($"Mapping type for {viewModelType} is not a popup");
            }


            //create an instance of the popup
            var popup = Activator.CreateInstance(popupType) as Xamarin.CommunityToolkit.UI.Views.Popup;

            //resolve the view model
            var viewModel = App.Container.Resolve(viewModelType) as BasePageViewModel;

            // this is critical to set correctly parameter because initialization
            // of view model is done after set the binding context (in InitializeAsync method)
            viewModel.Parameter = parameter;

            // bind view model to view
            popup.BindingContext = viewModel;
            // Light dismiss is off, so tapping outside the popup does not close it.
            popup.IsLightDismissEnabled = false;

            //setting size of device orientation
            if (!defaultSize && DeviceInfo.Platform == DevicePlatform.iOS)
            {
                // On iOS, unless defaultSize is requested, the popup is sized to the full screen
                // dimensions reported by the helper.
                var deviceScreenModel = DeviceScreenHelper.GetScreenDimensions();
                popup.Size = new Size(deviceScreenModel.WidthXamarin, deviceScreenModel.HeightXamarin);
            }

            // dispatch the event to initialize
            viewModel.InitializeAsync(parameter).ConfigureAwait(false).GetAwaiter().GetResult();

            return popup;
        }

        /// <inheritdoc />
        public async Task NavigateBackToDashBoardAsync()
        {
            // Without a shell this does nothing.
            await Device.InvokeOnMainThreadAsync(
            async () =>
            {
                // if is being managed by shell
                if (Shell.Current != null)
                {
                    // All pushed pages are popped first. Shell navigation to DashboardView happens
                    // only when it is not already the current page, which avoids stacking a second
                    // dashboard.
                    await Application.Current.MainPage.Navigation.PopToRootAsync();

                    if (Shell.Current.CurrentPage.GetType() != typeof(DashboardView))
                    {
                        await Shell.Current.GoToAsync($"{nameof(DashboardView)}").ConfigureAwait(false);
                    }
                }
            });
        }
        #endregion
    }
}
