/*
 * Card view for a catalog product whose remove, info, wish-list and quantity-change commands and
 * minimum quantity are bindable properties. Each property's change callback pushes the new value
 * onto a named child control. The remove and info icons show only while their command is non-null.
 * When the binding context becomes a product with quantity zero, the quantity control is swapped
 * for the move-to-wish-list element. Tapping that element runs the stored wish-list command with
 * the product's Id and swaps them back.
 */
using DALDELIO.Model.Catalog;
using System;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DALDELIO.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ItemCardView : RelativeLayout
    {
        /// <summary>
        /// The binding context cast to ProductModel; refreshed in OnBindingContextChanged and read
        /// by the tap handler for its Id.
        /// </summary>
        ProductModel Item;
        /// <summary>
        /// Kept in a field rather than on a gesture recognizer, because the tap handler executes it
        /// itself and then changes visibility.
        /// </summary>
        ICommand moveToWishListTapGestureRecognizerCommand;

        public ICommand RemoveProductCommand
        {
            set { SetValue(RemoveProductCommandProperty, value); }
            get { return (ICommand)GetValue(RemoveProductCommandProperty); }
        }
        private static void RemoveProductCommandPropertyChanged(BindableObject bindable, Object oldValue, Object newValue)
        {
            ((ItemCardView)bindable).SetRemoveProductCommand((ICommand)newValue);
        }
        void SetRemoveProductCommand(ICommand newValue)
        {
            // Hiding the icon when no command is bound leaves no tappable element that would have
            // nothing to run.
            removeProduct.IsVisible = (newValue != null);
            removeProductTapGestureRecognizer.Command = newValue;
        }


        public ICommand InfoProductCommand
        {
            set { SetValue(InfoProductCommandProperty, value); }
            get { return (ICommand)GetValue(InfoProductCommandProperty); }
        }
        private static void InfoProductCommandPropertyChanged(BindableObject bindable, Object oldValue, Object newValue)
        {
            ((ItemCardView)bindable).SetInfoProductCommandProperty((ICommand)newValue);
        }
        void SetInfoProductCommandProperty(ICommand newValue)
        {
            infoProduct.IsVisible = (newValue != null);
            infoProductTapGestureRecognizer.Command = newValue;
        }


        public ICommand MoveToWishListCommand
        {
            set { SetValue(MoveToWishListCommandProperty, value); }
            get { return (ICommand)GetValue(MoveToWishListCommandProperty); }
        }
        private static void MoveToWishListCommandPropertyChanged(BindableObject bindable, Object oldValue, Object newValue)
        {
            ((ItemCardView)bindable).SetMoveToWishListCommandProperty((ICommand)newValue);
        }
        void SetMoveToWishListCommandProperty(ICommand newValue)
        {
            // Only stored; nothing executes until moveToWishList is tapped.
            moveToWishListTapGestureRecognizerCommand = newValue;
        }


        public ICommand QuantityChangeCommand
        {
            set { SetValue(QuantityChangeCommandProperty, value); }
            get { return (ICommand)GetValue(QuantityChangeCommandProperty); }
        }
        private static void QuantityChangeCommandPropertyChanged(BindableObject bindable, Object oldValue, Object newValue)
        {
            ((ItemCardView)bindable).SetQuantityChangeCommandPropertyChanged((ICommand)newValue);
        }
        void SetQuantityChangeCommandPropertyChanged(ICommand newValue)
        {
            QuantityChange.Command = newValue;
        }

        public int MinimumQuantity
        {
            set { SetValue(MinimumQuantityProperty, value); }
            get { return (int)GetValue(MinimumQuantityProperty); }
        }
        private static void MinimumQuantityPropertyChanged(BindableObject bindable, Object oldValue, Object newValue)
        {
            ((ItemCardView)bindable).SetMinimumQuantityPropertyChanged((int)newValue);
        }
        void SetMinimumQuantityPropertyChanged(int newValue)
        {
            // Forwards the bound value, e.g. binding 1 sets Quantity.Minimum to 1.
            Quantity.Minimum = newValue;
        }


        public ItemCardView()
        {
            InitializeComponent();
            Item = (ProductModel)BindingContext;
        }

        protected override void OnBindingContextChanged()
        {
            // A null context leaves Item null and skips the visibility update below, so the
            // previous visibility stays.
            Item = BindingContext != null ? (ProductModel)BindingContext :null;

            if (Item != null)
            {
                // Example: Quantity 0 hides the quantity control and shows moveToWishList; any
                // other value, such as 3, does the reverse.
                if (Item.Quantity == 0)
                {
                    Quantity.IsVisible = false;
                    moveToWishList.IsVisible = true;
                }
                else
                {
                    Quantity.IsVisible = true;
                    moveToWishList.IsVisible = false;
                }
            }

            base.OnBindingContextChanged();
        }

        void moveToWishListTapGestureRecognizer_Tapped(System.Object sender, System.EventArgs e)
        {
            // The product Id is the command parameter; afterwards the card shows the quantity
            // control as it would for a non-zero quantity.
            moveToWishListTapGestureRecognizerCommand.Execute(Item.Id);

            Quantity.IsVisible = true;
            moveToWishList.IsVisible = false;
        }
    }
}
