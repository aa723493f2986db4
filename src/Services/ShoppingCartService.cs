/*
 * Client calls for the shopping cart endpoints. Each method posts a DTO through the inherited
 * PostAsync with false as its last argument. Cart saves the returned cart in preferences, and
 * ProductToCart calls Cart after adding a product so the saved copy stays current.
 */
using System.Net.Http;
using System.Threading.Tasks;
using DALDELIO.Extensions;
using DALDELIO.Infrastructure;
using DALDELIO.Model.ShoppingCart;
using DALDELIO.Services.Interfaces;

namespace DALDELIO.Services
{
    /// <summary>
    /// Whish list service proxy.
    /// </summary>
    public class ShoppingCartService : HttpClientProxy, IShoppingCartService
    {
        #region Constructors

        // <summary>Initializes a new instance of the <see cref="T:Infrastructure.ShoppingCartService"/> class.</summary>
        // <param name="httpClient">Http client.</param>
        public ShoppingCartService(HttpClient httpClient)
            : base(httpClient)
        {
        }
        #endregion

        #region Methods

        /// <inheritdoc />
        public async Task<ShoppingCartOutputDto> Cart(ShoppingCartDto shoppingCart)
        {
            var result = await PostAsync<ShoppingCartOutputDto, ShoppingCartDto>("/api/shoppingcart/cart", shoppingCart, false).
                ConfigureAwait(false);

            // The server's cart is saved through SetWishList before it is returned, so the stored
            // copy matches what the caller receives.
            PreferencesExtension.SetWishList(result);
            return result;
        }

        /// <inheritdoc />
        public async Task<bool> CheckOut(CheckoutCartDto checkoutCart)
        {
            // No response value is used here; true comes back whenever the post completes without
            // throwing.
            await PostAsync("/api/shoppingcart/checkout", checkoutCart, false).ConfigureAwait(false);
            return true;
        }

        /// <inheritdoc />
        public async Task<ProductCartOutputDto> ProductToCart(ProductCartDto productCart)
        {
            var productCartOutput = await PostAsync<ProductCartOutputDto, ProductCartDto>(
                "/api/shoppingcart/producttocart", productCart, false).
                    ConfigureAwait(false);

            // The cart is fetched again for the same store and customer, so the saved copy
            // includes the new product. The caller still gets the product response, not the cart.
            await Cart(new ShoppingCartDto
            {
                StoreId = productCart.StoreId,
                CustomerId = productCart.CustomerId
            }).ConfigureAwait(false);

            return productCartOutput;
        }
        #endregion

    }
}
