/*
 * Base view model for pages. It takes navigation, user and service access from the injected
 * dependency object, and it wraps service calls so that a loading dialog is shown, failures are
 * logged to App Center with the user id, store id and function name, and HTTP errors become alerts
 * or, for 401, a logout. It also keeps the wish-list and unread-notification badge counts in
 * device storage, broadcasts their changes through MessagingCenter, provides cart helpers built on
 * CallAsync, and can force an app update before the user continues.
 */
using DALDELIO.Area.Authentication.ViewModel;
using DALDELIO.Area.Dashboard.ViewModel;
using DALDELIO.Extensions;
using DALDELIO.Helper;
using DALDELIO.Infrastructure.Interfaces;
using DALDELIO.Localize;
using DALDELIO.Model;
using DALDELIO.Model.ShoppingCart;
using DALDELIO.Services.Generic.Interfaces;
using DALDELIO.Services.Interfaces;
using Acr.UserDialogs;
using MvvmHelpers;
using MvvmHelpers.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace DALDELIO.Infrastructure
{
	public class BasePageViewModel : BaseViewModel
	{
		private string _unreadNotificationsCount;
		private string _whishListCount;
		private object _parameter;

		public BasePageViewModel(IDependencyObj dependencyObj)
		{
			UnityOfServices = dependencyObj.UnityOfServices;
			NavigationService = dependencyObj.NavigationService;
			User = dependencyObj.UserService;
			dialogs = Acr.UserDialogs.UserDialogs.Instance;
			BackButtonCommand = new AsyncCommand(BackButtonAsync);
			SettingsCommand = new AsyncCommand(Settings);
			BackToDashBoardCommand = new AsyncCommand(BackToDashBoardAsync);
			IsRoutePage = false;
			// Initialize only marks the instance initialized, so IsInitialized is true from
			// construction onward.
			Initialize();

		}

		public ICommand BackToDashBoardCommand { get; private set; }
		public ICommand BackButtonCommand { get; private set; }
		public ICommand SettingsCommand { get; private set; }

		/// <summary>
		/// Each read blocks synchronously on the secure-storage lookup, and CallAsync and the cart
		/// helpers read it on every call.
		/// </summary>
		public int StoreId => SecureStorageExtension.GetStore().ConfigureAwait(false).GetAwaiter().GetResult();

		public string UnreadNotificationsCount
		{
			get
			{
				// The getter reloads the value from secure storage on every read, and the setter
				// only raises change notification, so the next read returns whatever storage
				// holds, not the value just set.
				_unreadNotificationsCount = SecureStorageExtension.GetUnReadNotificationsCount().ConfigureAwait(false).GetAwaiter().GetResult();
				return _unreadNotificationsCount;
			}
			set
			{
				SetProperty(ref _unreadNotificationsCount, value);
			}
		}

		public string WhishListCount
		{
			get
			{
				// Unlike the notification count, the setter writes the value to preferences first,
				// so this reload returns the value just set.
				_whishListCount = PreferencesExtension.GetWishListCount();
				return _whishListCount;
			}
			set
			{
				PreferencesExtension.SetWishListCount(value);
				SetProperty(ref _whishListCount, value);
			}
		}


		public IUnityOfServices UnityOfServices { get; private set; }
		public INavigationService NavigationService { get; private set; }
		public IUserService User { get; private set; }
		protected IUserDialogs dialogs { get; private set; }


		protected NavigationPage _navigation
		{
			get
			{
				// Null whenever the application's main page is not a NavigationPage.
				return Application.Current.MainPage as NavigationPage;
			}
		}


		public bool IsInitialized { get; protected set; }
		public bool IsRoutePage { get; protected set; }
		public string FormTitle { get; set; }

		public object Parameter
		{
			get { return _parameter; }
			set { SetProperty(ref _parameter, value); }
		}


		private void Initialize()
		{
			if (IsInitialized) return;
			IsInitialized = true;
		}

		public virtual async Task OnPageAppearing()
		{

		}

		public virtual async Task OnPageDisappearing()
		{
		}

		/// <summary>
		/// The default does no work and returns an already completed task, so subclasses with
		/// nothing to load need not override it.
		/// </summary>
		public virtual Task InitializeAsync(object navigationData)
		{
			return Task.FromResult(false);
		}

		public virtual async Task BackButtonAsync()
		{
			await NavigationService.NavigateBackAsync();
		}

		public virtual async Task BackToDashBoardAsync()
		{
			await NavigationService.NavigateBackToDashBoardAsync();
		}

		/// <summary>
		/// Runs func with an optional loading dialog and returns its result; errors from func are
		/// logged and swallowed, so callers must treat default(T), such as null for a reference
		/// type, as a failed call.
		/// </summary>
		public async Task<T> CallAsync<T>(Func<Task<T>> func, bool showLoading = true, string loadingMessage = "", bool hideExceptionMessage = false)
		{

			var dictProperties = new Dictionary<string, string>();
			var result = default(T);

			try
			{
				// The ids and the delegate's method name are gathered first so that any failure
				// log carries them.
				dictProperties.Add("UserId", User.CustomerId.ToString());
				dictProperties.Add("StoreId", StoreId.ToString());
				dictProperties.Add("func", func.Method.Name);
				if (showLoading)
				{
					if (!string.IsNullOrEmpty(loadingMessage))
						dialogs.ShowLoading(loadingMessage, MaskType.Black);
					else
						dialogs.ShowLoading();

				}
				// Because of ConfigureAwait(false), the finally block that hides the dialog may
				// run on a thread-pool thread.
				result = await func().ConfigureAwait(false);

			}
			catch (HttpExceptionHandler httpException)
			{
				// For an HTTP error the status code and any shown message are added to the
				// properties before logging; a 401 logs the user out instead of showing an alert.
				dictProperties = await ManageHttpException(httpException, showLoading, hideExceptionMessage, dictProperties).ConfigureAwait(false);
				ExceptionHandler.LogException(httpException, dictProperties);
			}
			catch (Exception ex)
			{
				// Other exceptions are logged without the collected properties, unlike the
				// non-generic overload, which passes them along.
				ExceptionHandler.LogException(ex);
			}
			finally
			{
				if (showLoading)
					dialogs.HideLoading();

			}
			return result;
		}

		/// <summary>
		/// Same as the generic version for calls with no result; every failure is swallowed after
		/// logging, and false tells the caller that the call did not go through.
		/// </summary>
		public async Task<bool> CallAsync(Func<Task> func, bool showLoading = true, string loadingMessage = "", bool hideExceptionMessage = false)
		{

			var dictProperties = new Dictionary<string, string>();


			try
			{

				dictProperties.Add("UserId", User.CustomerId.ToString());
				dictProperties.Add("StoreId", StoreId.ToString());
				dictProperties.Add("func", func.Method.Name);
				if (showLoading)
				{
					if (!string.IsNullOrEmpty(loadingMessage))
						dialogs.ShowLoading(loadingMessage, MaskType.Black);
					else
						dialogs.ShowLoading();

				}

				await func().ConfigureAwait(false);
				return true;
			}
			catch (HttpExceptionHandler httpException)
			{
				dictProperties = await ManageHttpException(httpException, showLoading, hideExceptionMessage, dictProperties).ConfigureAwait(false);
				ExceptionHandler.LogException(httpException, dictProperties);
			}
			catch (Exception ex)
			{
				ExceptionHandler.LogException(ex, dictProperties);
			}
			finally
			{
				if (showLoading)
					dialogs.HideLoading();

			}
			// Reached only through one of the catch blocks, after the loading dialog has been
			// hidden.
			return false;
		}

		/// <summary>
		/// Passes func's result to successCallback while the loading dialog is shown.
		/// </summary>
		public async Task CallWithCallBackAsync<TResult>(Func<Task<TResult>> func,
			Func<TResult, Task> successCallback, Func<Exception, Task> failCallback = null,
			Action finallyCallback = null, bool showLoading = true, string loadingMessage = "", bool hideExceptionMessage = false)
		{

			var dictProperties = new Dictionary<string, string>();

			// Null callbacks are replaced with no-op delegates so that they can be awaited without
			// checks later on.
			if (successCallback == null)
				successCallback = _ =>
				{
					return Task.CompletedTask;
				};

			// Errors go through the same handling as CallAsync, then reach failCallback;
			// finallyCallback runs on every path, after the loading dialog is hidden.
			if (failCallback == null)
				failCallback = _ =>
				{
					return Task.CompletedTask;
				};
			try
			{

				dictProperties.Add("UserId", User.CustomerId.ToString());
				dictProperties.Add("StoreId", StoreId.ToString());
				dictProperties.Add("func", func.Method.Name);
				if (showLoading)
				{
					if (!string.IsNullOrEmpty(loadingMessage))
						dialogs.ShowLoading(loadingMessage, MaskType.Black);
					else
						dialogs.ShowLoading();

				}
				// successCallback runs inside the same try block, so an exception it throws also
				// reaches failCallback and is logged as if func had failed.
				await successCallback(await func().ConfigureAwait(false)).ConfigureAwait(false);



			}
			catch (HttpExceptionHandler httpException)
			{
				dictProperties = await ManageHttpException(httpException, showLoading, hideExceptionMessage, dictProperties).ConfigureAwait(false);
				ExceptionHandler.LogException(httpException, dictProperties);
				await failCallback(httpException).ConfigureAwait(false);
			}
			catch (Exception ex)
			{
				ExceptionHandler.LogException(ex, dictProperties);
				await failCallback(ex).ConfigureAwait(false);
			}
			finally
			{
				if (showLoading)
					dialogs.HideLoading();
				finallyCallback?.Invoke();
			}
		}

		/// <summary>
		/// Adds the status code to the log properties, then either logs the user out on 401 or,
		/// unless messages are hidden, builds an alert from the server's error messages, or from
		/// the generic 4xx or 5xx text when there are none.
		/// </summary>
		private async Task<Dictionary<string, string>> ManageHttpException(HttpExceptionHandler ex, bool showLoading, bool hideExceptionMessage, Dictionary<string, string> dictProperties)
		{
			// Dictionary.Add throws on a duplicate key; each caller passes a fresh dictionary for
			// every call, so "StatusCode" and "ErrorMessage" are each added at most once.
			dictProperties.Add("StatusCode", ex.StatusCode.ToString());

			if (ex.StatusCode == HttpStatusCode.Unauthorized)
			{

				// Returns before any alert, so hideExceptionMessage makes no difference for a 401.
				await LogOut().ConfigureAwait(false);
				return dictProperties;
			}

			if (!hideExceptionMessage)
			{
				var title = LocalizeText.GetLocalize("Error");
				string message = string.Empty;
				if (ex.Errors != null)
				{
					var listErrors = ex.Errors.GetErrorMessages();


					if (listErrors != null && listErrors.Any())
					{
						foreach (var errorMessage in listErrors)
						{
							// Every message is prefixed with a newline, so two errors "A" and "B"
							// give a text that starts with a line break, followed by "A", another
							// line break and "B".
							message += Environment.NewLine + errorMessage;
						}
					}
					else
						message = ex.StatusCode.GetErrorMessage();
				}
				else
					message = ex.StatusCode.GetErrorMessage();
				dictProperties.Add("ErrorMessage", message);
				UserAlert(title, message);
			}
			return dictProperties;
		}

		private async Task Settings()
		{
			await NavigationService.NavigateToAsync<SettingsViewModel>();
		}

		protected void UserAlert(string title, string message, string ok = "", string cancel = "")
		{
			// An empty ok label is replaced by the localized "OK" text.
			if (string.IsNullOrEmpty(ok))
				ok = LocalizeText.GetLocalize("OK");

			dialogs.Alert(message, title, ok);
		}

		protected void ToastSuccess(string message, ToastPosition toastPosition = ToastPosition.Bottom)
		{
			var toastConfig = new ToastConfig(message)
			{
				Position = toastPosition,
				BackgroundColor = Color.FromHex("#77A57C"),
				Icon = "CheckIn.png",

			};
			Toast(toastConfig);

		}

		protected void Toast(ToastConfig toastConfig)
		{
			dialogs.Toast(toastConfig);
		}

		protected void SetWishListCount(string whishListCount)
		{
			// "0" becomes an empty string so that the badge shows nothing instead of zero;
			// subscribers receive the message before the property changes.
			if (whishListCount == "0")
				whishListCount = string.Empty;
			MessagingCenter.Send(this, "SendNewWishListCount", whishListCount);

			WhishListCount = whishListCount;
		}

		protected void SetNotificationsCount(string notificationsCount)
		{
			if (notificationsCount == "0")
				notificationsCount = string.Empty;
			// Same zero-to-empty rule and broadcast as the wish-list count, sent under its own
			// message name.
			MessagingCenter.Send(this, "SendNewUnReadNotificationsCount", notificationsCount);

			UnreadNotificationsCount = notificationsCount;
		}
		/// <summary>
		/// Sends quantity 1 for the product to ShoppingCartService.ProductToCart and, on a non-null
		/// reply, shows the added-to-cart toast and stores the reply's TotalCartItems as the
		/// wish-list count.
		/// </summary>
		protected async Task<ProductCartOutputDto> BaseMoveProductToWishList(int id)
		{


			ProductCartDto productCart = new ProductCartDto()
			{
				StoreId = StoreId,
				ProductId = id,
				Quantity = 1,
				CustomerId = User.CustomerId,

			};


			// CallAsync yields default when the call fails, so the null check skips the toast and
			// the count update on failure.
			var response = await CallAsync(() => UnityOfServices.ShoppingCartService.ProductToCart(productCart)).ConfigureAwait(false);
			if (response != null)
			{
				ToastSuccess(LocalizeText.GetLocalize("ProductSuccessfullyAddedToCart"));
				SetWishListCount(response.TotalCartItems.ToString());
			}
			return response;

		}

		/// <summary>
		/// Same request as above, but with the caller's quantity instead of 1.
		/// </summary>
		protected async Task<ProductCartOutputDto> BaseChangeQuantity(int id, int quantity)
		{

			ProductCartDto productCart = new ProductCartDto()
			{
				StoreId = StoreId,
				ProductId = id,
				Quantity = quantity,
				CustomerId = User.CustomerId,

			};


			var response = await CallAsync(() => UnityOfServices.ShoppingCartService.ProductToCart(productCart)).ConfigureAwait(false);
			if (response != null)
			{
				ToastSuccess(LocalizeText.GetLocalize("ProductSuccessfullyAddedToCart"));
				SetWishListCount(response.TotalCartItems.ToString());
			}
			return response;

		}


		/// <summary>
		/// Sends quantity 0 through the same ProductToCart call; unlike the other helpers, it shows
		/// no toast and only updates the count.
		/// </summary>
		protected async Task<ProductCartOutputDto> BaseRemoveProduct(int id)
		{


			ProductCartDto productCart = new ProductCartDto()
			{
				StoreId = StoreId,
				ProductId = id,
				Quantity = 0,
				CustomerId = User.CustomerId,

			};


			var response = await CallAsync(() => UnityOfServices.ShoppingCartService.ProductToCart(productCart)).ConfigureAwait(false);
			if (response != null)
			{

				SetWishListCount(response.TotalCartItems.ToString());
			}
			return response;

		}


		/// <summary>
		/// When the stored check-for-update flag is set, compares the installed version from
		/// VersionTracking with the server's version for this platform; on a mismatch, the user
		/// must either open the store or the process is killed.
		/// </summary>
		public async Task CheckCurrentAppVersion()
		{
			if (PreferencesExtension.GetCheckForUpdate())
			{
				var deviceVersion = VersionTracking.CurrentVersion;
				// This call is not wrapped in CallAsync, so its failures propagate to the caller
				// without a dialog or a log entry.
				var appVersion = await UnityOfServices.StoreService.GetAppVersions();


				// Every platform other than Android is checked against the iOS version.
				if (Device.RuntimePlatform == "Android")
				{
					if (!appVersion.CheckForValidVersion(deviceVersion, appVersion.Android))
					{
						var result = await Application.Current.MainPage.DisplayAlert("Northwind Store", LocalizeText.GetLocalize("UpdateAppMessage"), LocalizeText.GetLocalize("UpdateApp"), LocalizeText.GetLocalize("CancelUpdate"));
						if (result)
						{
							await DependencyService.Get<ILatest>().OpenAppInStore();
							// The flag is cleared before the recursive call, so that call returns
							// at once and the prompt appears at most once per check.
							PreferencesExtension.SetCheckForUpdate(false);
							await CheckCurrentAppVersion();
						}
						else
							System.Diagnostics.Process.GetCurrentProcess().Kill();


					}
				}
				else
				{
					if (!appVersion.CheckForValidVersion(deviceVersion, appVersion.IOS))
					{
						var result = await Application.Current.MainPage.DisplayAlert("Northwind Store", LocalizeText.GetLocalize("UpdateAppMessage"), LocalizeText.GetLocalize("UpdateApp"), LocalizeText.GetLocalize("CancelUpdate"));
						if (result)
						{
							await DependencyService.Get<ILatest>().OpenAppInStore();
							PreferencesExtension.SetCheckForUpdate(false);
							await CheckCurrentAppVersion();
						}
						else
							System.Diagnostics.Process.GetCurrentProcess().Kill();

					}
				}

			}
		}

		protected async Task LogOut()
		{
			// Logs the user out before navigating to the login view model; ManageHttpException
			// calls this on a 401.
			await User.LogOut().ConfigureAwait(false);
			await NavigationService.NavigateToAsync<LoginViemModel>().ConfigureAwait(false);
		}
	}
}
