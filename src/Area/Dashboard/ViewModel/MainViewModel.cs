/*
 * Supplies the counts for the app's badges. The wish-list count is the total quantity of items in
 * the customer's shopping cart, fetched from the service. The notification count is the stored
 * UnreadNotificationsCount, with no request.
 */
using DALDELIO.Extensions;
using DALDELIO.Infrastructure;
using DALDELIO.Infrastructure.Interfaces;
using DALDELIO.Model;
using DALDELIO.Model.ShoppingCart;
using MvvmHelpers.Commands;
using System.Linq;
using System.Threading.Tasks;
namespace DALDELIO.Area.Dashboard.ViewModel
{
    public class MainViewModel : BasePageViewModel
    {
        public MainViewModel(IDependencyObj dependencyObj) : base(dependencyObj)
        {

        }
        public async Task<BadgesDataModel> GetBadgesData()
        {
            var badgesData = new BadgesDataModel();
            // Both tasks are started before either is awaited, so the two lookups overlap.
            var wishListCountTask = GetWishListCount();
            var notificationCountTask = GetNotificationsCount();
            badgesData.WhishListCount = await wishListCountTask.ConfigureAwait(false);
            badgesData.NotificationsCount = await notificationCountTask.ConfigureAwait(false);
            return badgesData;
        }
        public async Task<string> GetWishListCount()
        {
            string WishlistCount = string.Empty;
            var shoppingCart = new DALDELIO.Model.ShoppingCart.ShoppingCartDto() { StoreId = StoreId, CustomerId = User.CustomerId };
            var Ret = await this.CallAsync(() => UnityOfServices.ShoppingCartService.Cart(shoppingCart)).ConfigureAwait(false);
            if (Ret != null)
            {
                // The quantities of all cart items are summed. For example, items with quantities
                // 2 and 3 give "5", and an empty cart gives "0". A failed call leaves the empty
                // string.
                WishlistCount =
                    Ret.ShoppingCartItems.Select(s => s.Quantity).Sum().ToString();
            }
            return WishlistCount;
        }
        public async Task<string> GetNotificationsCount()
        {
            // The stored unread count; no request is made.
            return UnreadNotificationsCount;
        }
    }
}
