/*
 * Declares asynchronous navigation between page view models, chosen either by generic type or by a
 * Type value, with an optional parameter. It also covers popups, which return an object, and
 * moving back or to the dashboard.
 */
using DALDELIO.Infrastructure;
using DALDELIO.Model.Token;
using System;
using System.Threading.Tasks;

namespace DALDELIO.Services.Generic.Interfaces
{
    public interface INavigationService
    {
        /// <summary>
        /// The account token defaults to null, so callers may initialize with only a store id.
        /// </summary>
        Task InitializeAsync(int appStoreId, AccountToken accountToken= null);
        Task NavigateToAsync<TViewModel>() where TViewModel : BasePageViewModel;
        Task NavigateToAsync<TViewModel>(object parameter) where TViewModel : BasePageViewModel;
        Task NavigateToAsync(Type viewModelType);
        Task NavigateToAsync(Type viewModelType, object parameter);
        Task NavigateBackAsync();
        Task<object> NavigateToPopupAsync<TViewModel>(bool defaultSize = false) where TViewModel : BasePageViewModel;
        /// <summary>
        /// Unlike the overload above, this overload places no BasePageViewModel constraint on
        /// TViewModel.
        /// </summary>
        Task<object> NavigateToPopupAsync<TViewModel>(object parameter, bool defaultSize = false);
        Task NavigateBackToDashBoardAsync();

    }
}
