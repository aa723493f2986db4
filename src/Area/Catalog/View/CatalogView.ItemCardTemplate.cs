/*
 * Builds the product card template for the catalog page, where each card's binding context is its
 * own item while its commands come from the page's view model.
 */
using DALDELIO.Area.Catalog.ViewModel;
using DALDELIO.Controls;
using DALDELIO.Infrastructure;

using Xamarin.Forms;

namespace DALDELIO.Area.Catalog.View
{
    public partial class CatalogView : BaseContentPage
    {
        private DataTemplate CreateItemCardTemplate()
        {
            // The factory runs once per card the list creates.
            return new DataTemplate(() =>
            {
                var itemCard = new ItemCardView
                {
                    Margin = new Thickness(0),
                    HeightRequest = 190
                };

                // Binding "." passes the item itself to the card.
                itemCard.SetBinding(BindableObject.BindingContextProperty, new Binding("."));
                // With the page as source, commands resolve through the page's binding context,
                // not the item, so all cards share one set of commands.
                itemCard.SetBinding(ItemCardView.InfoProductCommandProperty, new Binding("BindingContext.ProductInfoCommand", source: this));
                itemCard.SetBinding(ItemCardView.MoveToWishListCommandProperty, new Binding("BindingContext.MoveToWishListCommand", source: this));
                itemCard.SetBinding(ItemCardView.QuantityChangeCommandProperty, new Binding("BindingContext.QuantityChangeCommand", source: this));

                return itemCard;
            });
        }
    }
}
