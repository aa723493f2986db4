/*
 * Wraps the backend's catalog endpoints with one method per call, using the HttpClientProxy GET
 * and POST helpers. Categories and the dashboard are plain GETs keyed by store id. Every product
 * lookup goes through SearchProducts, which posts a ProductParametersDto and then drops
 * unavailable products unless the caller is an admin. GetSnapOffers and GetProduct only build
 * different parameter objects for that same search. GetNotifications posts its own parameter
 * object to the notification search.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DALDELIO.Infrastructure;
using DALDELIO.Model.Catalog;
using DALDELIO.Model.Notifications;
using DALDELIO.Services.Interfaces;

namespace DALDELIO.Services
{
    public class CatalogService : HttpClientProxy, ICatalogService
    {

        public CatalogService(System.Net.Http.HttpClient httpClient) : base(httpClient)
        {
        }

        public async Task<List<CategoryDto>> GetCategories(int storeId)
        {
            return await GetAsync<List<CategoryDto>>(
                $"/api/catalog/catalogroot?storeId={storeId}")
                .ConfigureAwait(false);
        }

        public async Task<DashboardDto> GetDashboard(int storeId)
        {
            return await GetAsync<DashboardDto>(
                $"/api/catalog/dashboard?storeId={storeId}")
                .ConfigureAwait(false);
        }

        public async Task<List<ProductDto>> GetSnapOffers(int storeId, int snapOfferCategory, bool isAdmin, int customerId)
        {
            // Asks for up to 100 snap offers in one page for this store and customer.
            var productParameters = new ProductParametersDto
            {
                SnapOffers = true,
                PageSize = 100,
                StoreId = storeId,
                CustomerId = customerId
            };

            return await SearchProducts(productParameters, isAdmin).ConfigureAwait(false);
        }

        public async Task<List<ProductDto>> SearchProducts(ProductParametersDto productParameters, bool isAdmin)
        {
            // The filter runs on the client after the response arrives: a product with Available
            // false is kept only when isAdmin is true. For example, 5 results with 2 unavailable
            // give a customer 3 products and an admin 5.
            return (await PostAsync<List<ProductDto>, ProductParametersDto>
                ("/api/catalog/searchproducts",
                productParameters)
                .ConfigureAwait(false))
                .Where(w=> w.Available || isAdmin).ToList();
        }

        public async Task<ProductDto> GetProduct(string productId, int storeId, bool isAdmin, int customerId)
        {
            // The product id is sent as a keyword, so the result is whatever the server's search
            // matches for it.
            var productParameters = new ProductParametersDto
            {
                Keywords = productId,
                StoreId = storeId,
                CustomerId = customerId
            };

            var products = await SearchProducts(productParameters, isAdmin).ConfigureAwait(false);

            // Returns the first match, or null when nothing is left after the availability filter;
            // any further matches are ignored.
            return products.Any() ? products[0] : null;
        }

        /// <summary>
        /// notSentIds is passed to the server unchanged as NotSentIds, and sendDate is sent as
        /// SendDateUtc.
        /// </summary>
        public async Task<List<NotificationsDto>> GetNotifications(int roleId, int storeId, DateTime sendDate, string notSentIds)
        {
            var notificationParameters = new NotificationParametersDto
            {
                RoleId = roleId,
                StoreId = storeId,
                SendDateUtc = sendDate,
                NotSentIds = notSentIds
            };
            // The parameters go in the POST body and the result is returned unfiltered.
            return await PostAsync<List<NotificationsDto>, NotificationParametersDto>
                ("/api/catalog/searchnotifications", notificationParameters)
                .ConfigureAwait(false);

            
        }
    }

}
