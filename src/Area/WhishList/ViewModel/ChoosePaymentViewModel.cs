/*
 * Lists the store's payment methods, read from stored preferences. When the user completes, it
 * writes the selected method's name into the checkout cart received from ShippingViewModel and
 * submits the checkout. A successful checkout clears the wish list badge text, removes the stored
 * wish list and navigates to CompleteViewModel.
 */
namespace DALDELIO.Area.WhishList.ViewModel
{
    using DALDELIO.Extensions;
    using DALDELIO.Infrastructure;
    using DALDELIO.Infrastructure.Interfaces;
    using DALDELIO.Model.ShoppingCart;
    using DALDELIO.Model.Store;
    using MvvmHelpers;
    using System.Threading.Tasks;
    using System.Windows.Input;

    public class ChoosePaymentViewModel : BasePageViewModel
    {
        public ICommand CompleteCommand { get; private set; }

        /// <summary>
        /// The cart is set only in InitializeAsync from navigation data. It already carries the
        /// customer, notes, store, pickup flag and address ids filled in by the earlier pages.
        /// </summary>
        private CheckoutCartDto CheckoutCart;

        private PaymentModel _selectedPayment;

        public PaymentModel SelectedPayment
        {
            get
            {
                return _selectedPayment;
            }

            set
            {
                SetProperty(ref _selectedPayment, value);
            }
        }

        private ObservableRangeCollection<PaymentModel> _paymentMethods;

        public ObservableRangeCollection<PaymentModel> PaymentMethods
        {
            get
            {
                return _paymentMethods;
            }

            set
            {
                SetProperty(ref _paymentMethods, value);
            }
        }

        public ChoosePaymentViewModel(IDependencyObj dependencyObj) : base(dependencyObj)
        {
            CompleteCommand = new MvvmHelpers.Commands.AsyncCommand(Complete);
        }

        public override async Task InitializeAsync(object navigationData)
        {
            CheckoutCart = (CheckoutCartDto)navigationData;

            PaymentMethods = new ObservableRangeCollection<PaymentModel>();

            foreach (var payment in PreferencesExtension.GetStorePayments())
            {
                PaymentMethods.Add(new PaymentModel(payment));
            }

            await base.InitializeAsync(navigationData);
        }

        private async Task Complete()
        {
            // With nothing selected, Complete returns without any message.
            if (SelectedPayment != null)
            {
                CheckoutCart.PaymentMethod = SelectedPayment.StorePayment.name;

                if (await CallAsync(() => UnityOfServices.ShoppingCartService.CheckOut(CheckoutCart)).ConfigureAwait(false))
                {
                    // Removing the stored wish list makes WhishListViewModel.GetCartItems load the
                    // cart from the service the next time it runs, instead of reusing the cached
                    // copy.
                    SetWishListCount("");
                    PreferencesExtension.SetWishList(null);
                    await NavigationService.NavigateToAsync<CompleteViewModel>().ConfigureAwait(false);
                }
            }
        }
    }
}
