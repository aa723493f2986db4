/*
 * Wraps a ProductDto for display binding. Each constructor copies the source product into a fresh
 * ProductDto. Where a shopping cart is supplied, Quantity is taken from the cart item with the
 * same Id. Quantity drives two change-notified flags, and read-only properties format the name,
 * code, prices and discount ribbon from the copied product.
 */
using DALDELIO.Extensions;
using DALDELIO.Localize;
using DALDELIO.Model.ShoppingCart;
using System;
using System.ComponentModel;
using System.Linq;

namespace DALDELIO.Model.Catalog
{
    public class ProductModel : INotifyPropertyChanged
    {
        private int _quantity;

        public ProductDto Product { get; set; }
        public ProductModel(ProductDto product, ShoppingCartOutputDto whishList = null)
        {
            // Product is assigned before anything else, so a null source leaves an empty
            // ProductDto rather than a null one.
            Product = new ProductDto();
            if (product != null)
            {
                Reflection.CopyProperties(product, Product);
                if (whishList != null)
                {
                    var item = whishList?.ShoppingCartItems?.FirstOrDefault(f => f.Id == product.Id);
                    // With no matching cart item, Quantity stays 0, and because the setter never
                    // runs, no change is raised.
                    if (item != null)
                    {
                        Quantity = item.Quantity;
                    }
                }
            }

        }

        public ProductModel(ShoppingCartProductDto product)
        {
            Product = new ProductDto();
            Reflection.CopyProperties(product, Product);
            // The cart item's own quantity is used directly, with no cart lookup needed.
            Quantity = product.Quantity;
        }

        public ProductModel(MagazineProductDto product, ShoppingCartOutputDto whishList = null)
        {
            Product = new ProductDto();
            Reflection.CopyProperties(product, Product);
            if (whishList != null)
            {
                var item = whishList?.ShoppingCartItems?.FirstOrDefault(f => f.Id == product.Id);
                if (item != null)
                {
                    Quantity = item.Quantity;
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        private void RaisedOnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public int Quantity
        {
            get
            {
                return _quantity;
            }

            set
            {
                // Assigning the two flags after the field raises their change events as well. For
                // example, Quantity 2 gives ShowQuantity true and ShowMoveToWishList false.
                _quantity = value;
                RaisedOnPropertyChanged(nameof(Quantity));
                ShowMoveToWishList = Quantity == 0;
                ShowQuantity = Quantity > 0;
            }
        }


        private bool _showQuantity;

        public bool ShowQuantity
        {
            get
            {
                // The getter ignores any stored value and derives the flag from Quantity, so
                // setting the flag directly only raises a refresh.
                _showQuantity = Quantity > 0;
                return _showQuantity;
            }

            set
            {
                _showQuantity = value;
                RaisedOnPropertyChanged(nameof(ShowQuantity));
            }
        }


        private bool _showMoveToWishList;

        public bool ShowMoveToWishList
        {
            get
            {
                _showMoveToWishList = Quantity == 0;
                return _showMoveToWishList;
            }

            set
            {
                _showMoveToWishList = value;
                RaisedOnPropertyChanged(nameof(ShowMoveToWishList));
            }
        }




        public int Id => Product.Id;
        public string ThumbImageUrl => Product.ImageUrl;
        public string Name => Product.Name;
        /// <summary>
        /// Prefixes the SKU with the localized "Code" label and a colon.
        /// </summary>
        public string SKU => LocalizeText.GetLocalize("Code") + ": " + Product.SKU;
        public string Price => Product.Price;

        public string OldPrice => Product.OldPrice;
        public string Description => Product.FullDescription;

        public string ExtraFullDescription => Product.ExtraFullDescription;
        /// <summary>
        /// A zero discount hides the ribbon; a missing or zero old price also yields zero.
        /// </summary>
        public bool ShowRibbon => CalculateDiscount() != 0;


        /// <summary>
        /// N0 rounds to a whole percent, so a kept fraction such as 29.95 shows as "30%".
        /// </summary>
        public string RibbonText => $"{CalculateDiscount():N0}%";


        private double? CalculateDiscount()
        {
            if (!Product.OldPriceValue.HasValue) return 0;

            if (Product.OldPriceValue.Value == 0) return 0;

            // The discount is the percent below the old price. Old 100 and new 70.5 give 29.5,
            // which is truncated to 29. Old 100 and new 70.05 give 29.95, whose fraction of 0.9 or
            // more is kept.
            var discount = (Product.OldPriceValue.Value - Product.PriceValue.Value) / Product.OldPriceValue.Value * 100;
            if (discount - Math.Truncate(discount) >= 0.9)
            {
                return discount;
            }

            return Math.Truncate(discount);
        }

        public bool ShowOldPrice => ShowOldPriceF();

        private bool ShowOldPriceF()
        {
            // A null or non-positive old price hides the old price.
            if (!Product.OldPriceValue.HasValue) return false;
            return Product.OldPriceValue.Value > 0;
        }

        public string PW => Product.PW;
    }
}
