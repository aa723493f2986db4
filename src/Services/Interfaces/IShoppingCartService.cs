/*
 * Declares asynchronous cart operations: adding a product, fetching the cart and checking out.
 */
using DALDELIO.Model.ShoppingCart;
using System.Threading.Tasks;

namespace DALDELIO.Services.Interfaces
{
    public interface IShoppingCartService
    {
        Task<ProductCartOutputDto> ProductToCart(ProductCartDto productCart);

        Task<ShoppingCartOutputDto> Cart(ShoppingCartDto shoppingCart);
        /// <summary>
        /// Checkout reports its outcome as a boolean.
        /// </summary>
        Task<bool> CheckOut(CheckoutCartDto checkoutCart);

    }
}
