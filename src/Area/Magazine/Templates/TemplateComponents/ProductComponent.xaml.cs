/*
 * Shows one product's SKU, price and optional old price, plus either a quantity stepper or a
 * move-to-wish-list button. Three bindable properties feed it: Product fills the labels and picks
 * stepper or button, while the two command properties are copied into private fields that the tap
 * and stepper handlers execute. The wish-list tap sends the product id and then switches to the
 * stepper, and each stepper change sends the quantity with the id. An info tap opens a product
 * popup through the container's navigation service.
 */
using System;
using System.Windows.Input;
using DALDELIO.Area.Catalog.ViewModel;
using DALDELIO.Model.Catalog;
using DALDELIO.Model.Magazine;
using DALDELIO.Services.Generic.Interfaces;
using Syncfusion.SfNumericUpDown.XForms;
using Autofac;
using Xamarin.Forms;

namespace DALDELIO.Area.Magazine.Templates.TemplateComponents {

    public partial class ProductComponent : Grid {
        /// <summary>
        /// The change callback ignores null, so clearing the binding leaves the last product on
        /// screen.
        /// </summary>
        public static readonly BindableProperty ProductProperty =
            BindableProperty.Create(nameof(Product), typeof(ProductModel), typeof(ProductComponent),
                propertyChanged: ProductPropertyChanged);

        /// <summary>
        /// Last non-null product, kept for the info popup.
        /// </summary>
        private ProductModel _product;

        public ProductModel Product {
            get => (ProductModel)GetValue(ProductProperty);
            set => SetValue(ProductProperty, value);
        }

        private static void ProductPropertyChanged(BindableObject bindable, object oldValue, object newValue) {
            if (newValue == null) return;
            var componentTemplateSquaresWithImage = (ProductComponent)bindable;
            componentTemplateSquaresWithImage.SetProductPropertyChanged((ProductModel)newValue);
        }

        private void SetProductPropertyChanged(ProductModel newValue) {
            if (newValue == null) return;

            _product           = newValue;
            itemCode.Text      = newValue.SKU;
            price.Text         = newValue.Price;
            oldPrice.Text      = newValue.OldPrice;
            oldPrice.IsVisible = newValue.ShowOldPrice;

            // A hidden old price gets height 0 so it takes no space; a shown one gets 25.
            if (!newValue.ShowOldPrice) {
                oldPrice.HeightRequest = 0;
            }
            else {
                oldPrice.HeightRequest = 25;
            }

            // Showing the cart's quantity is not a change by the user, so it sends nothing.
            Quantity.ValueChanged -= Quantity_ValueChanged;
            // ReSharper disable once PossibleNullReferenceException
            if (Product.Quantity == 0) {
                // A cart quantity of 0 means the product is not in the cart, so the button
                // replaces the stepper.
                Quantity.IsVisible        = false;
                Quantity.Value            = 0;
                moveToWishList.IsVisible = true;
            }
            else {
                // A product already in the cart shows the stepper at its stored quantity.
                Quantity.IsVisible        = true;
                Quantity.Value            = Product.Quantity;
                moveToWishList.IsVisible = false;
            }
            // Reattached only after Value is set, so later user changes run the quantity command
            // again.
            Quantity.ValueChanged += Quantity_ValueChanged;
        }

        /// <summary>
        /// The change callback copies the command into a field, and the tap handler executes that
        /// field.
        /// </summary>
        public static readonly BindableProperty MoveToWishListCommandProperty =
            BindableProperty.Create(nameof(MoveToWishListCommand), typeof(ICommand), typeof(ProductComponent),
                propertyChanged: MoveToWishListCommandPropertyChanged);

        public ICommand MoveToWishListCommand {
            get => (ICommand)GetValue(MoveToWishListCommandProperty);
            set => SetValue(MoveToWishListCommandProperty, value);
        }

        private static void MoveToWishListCommandPropertyChanged(BindableObject bindable, object oldValue,
            object newValue) {
            var componentTemplateSquaresWithImage = (ProductComponent)bindable;
            componentTemplateSquaresWithImage.SetMoveToWishListCommandProperty((ICommand)newValue);
        }

        /// <summary>
        /// Null until MoveToWishListCommand is set.
        /// </summary>
        private ICommand moveToWishListTapGestureRecognizerCommand;
        private void SetMoveToWishListCommandProperty(ICommand newValue) {
            moveToWishListTapGestureRecognizerCommand = newValue;
        }

        public static readonly BindableProperty QuantityChangeCommandProperty =
            BindableProperty.Create(nameof(QuantityChangeCommand), typeof(ICommand), typeof(ProductComponent),
                propertyChanged: QuantityChangeCommandPropertyChanged);

        public ICommand QuantityChangeCommand {
            get => (ICommand)GetValue(QuantityChangeCommandProperty);
            set => SetValue(QuantityChangeCommandProperty, value);
        }

        private static void QuantityChangeCommandPropertyChanged(BindableObject bindable, object oldValue,
            object newValue) {
            var componentTemplateSquaresWithImage = (ProductComponent)bindable;
            componentTemplateSquaresWithImage.SetQuantityChangeCommandPropertyChanged((ICommand)newValue);
        }

        /// <summary>
        /// Null until QuantityChangeCommand is set; Quantity_ValueChanged executes it on every
        /// change.
        /// </summary>
        private ICommand quantityChangeCommand;
        private void SetQuantityChangeCommandPropertyChanged(ICommand newValue) {
            quantityChangeCommand = newValue;
        }

        public ProductComponent() {
            InitializeComponent();
        }

        /// <summary>
        /// Opens the info popup for _product without awaiting the navigation.
        /// </summary>
        private void infoProductTapGestureRecognizer_Tapped(object sender, EventArgs e) {
            // ReSharper disable once PossibleNullReferenceException
            App.Container.Resolve<INavigationService>().NavigateToPopupAsync<ProductInfoViewModel>(_product, false).ConfigureAwait(false);
        }

        /// <summary>
        /// For a product with Id 7, the wish-list command receives 7, and setting the stepper to 1
        /// then sends Quantity 1 with Id 7 through the quantity command.
        /// </summary>
        private void moveToWishListTapGestureRecognizer_Tapped(object sender, EventArgs e) {
            // ReSharper disable once PossibleNullReferenceException
            moveToWishListTapGestureRecognizerCommand.Execute(Product.Id);
            Quantity.IsVisible        = true;
            Quantity.Value            = 1;
            moveToWishList.IsVisible = false;
        }

        /// <summary>
        /// Every change, including the one made by code when the stepper is set to 1 after adding,
        /// runs the quantity command; the value restored from the product does not. If the value text does not
        /// parse, the quantity stays 0 and the button comes back.
        /// </summary>
        private void Quantity_ValueChanged(object sender, ValueEventArgs e) {
            // The value goes through its text form, so 3 becomes "3" and then 3, while 2.5 fails
            // to parse and leaves quantity at 0.
            int.TryParse(Quantity.Value.ToString(), out var quantity);
            // The Id comes from the currently bound Product.
            var model = new QuantityChangeHelper { Quantity = quantity, Id = Product.Id };
            quantityChangeCommand.Execute(model);

            // Only a quantity of 0 returns the component to the button state, matching the zero
            // branch of the product setter.
            if (quantity != 0) return;

            Quantity.IsVisible        = false;
            moveToWishList.IsVisible = true;
        }
    }
}
