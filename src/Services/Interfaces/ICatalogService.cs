/*
 * Declares asynchronous catalog queries, each scoped to a store id: categories, product search,
 * snap offers, the dashboard, a single product and notifications.
 */
using DALDELIO.Model.Catalog;
using DALDELIO.Model.Notifications;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DALDELIO.Services.Interfaces
{
    public interface ICatalogService
    {
        Task<List<CategoryDto>> GetCategories(int storeId); 
        /// <summary>
        /// The isAdmin flag is passed next to the search parameters rather than inside them.
        /// </summary>
        Task<List<ProductDto>> SearchProducts(ProductParametersDto productParameters, bool isAdmin);
        Task<List<ProductDto>> GetSnapOffers(int storeId, int snapOfferCategory, bool isAdmin, int customerId);
        Task<DashboardDto> GetDashboard(int storeId);
        /// <summary>
        /// The product id is a string, unlike the integer store and customer ids passed with it.
        /// </summary>
        Task<ProductDto> GetProduct(string productId, int storeId, bool isAdmin, int customerId);
        /// <summary>
        /// notSentIds is passed as one string rather than a list.
        /// </summary>
        Task<List<NotificationsDto>> GetNotifications(int roleId, int storeId, DateTime sendDate, string notSentIds);
    }
}
