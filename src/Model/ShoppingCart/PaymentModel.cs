/*
 * Wraps a store payment option for a selectable list: the constructor copies the given DTO into a
 * new instance, Name reads from that copy, and IsSelected raises PropertyChanged for bindings.
 */
namespace DALDELIO.Model.ShoppingCart
{
    using DALDELIO.Extensions;
    using DALDELIO.Model.Store;
    using System.ComponentModel;

    public class PaymentModel : INotifyPropertyChanged
    {
        private bool isSelected;

        public PaymentModel(StorePaymentDto storePayment)
        {
            // The target is created before CopyProperties runs, so StorePayment is not null once
            // construction completes.
            StorePayment = new StorePaymentDto();

            Reflection.CopyProperties(storePayment, StorePayment);
        }

        public StorePaymentDto StorePayment { get; set; }

        /// <summary>
        /// Throws if StorePayment is later set to null.
        /// </summary>
        public string Name => this.StorePayment.name;

        public event PropertyChangedEventHandler PropertyChanged;

        public bool IsSelected
        {
            get
            {
                return isSelected;
            }

            set
            {
                isSelected = value;
                RaisedOnPropertyChanged("IsSelected");
            }
        }

        /// <summary>
        /// Skips raising when nothing is subscribed.
        /// </summary>
        void RaisedOnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
