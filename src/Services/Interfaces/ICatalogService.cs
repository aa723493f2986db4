using DALDELIO.Model.Catalog;
using DALDELIO.Model.Notifications;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DALDELIO.Services.Interfaces
{
    public interface ICatalogService
    {
        Task<List<CategoryDto>> GetCategories(int StoreId); 
        Task<List<ProductDto>> SearchProducts(ProductParametersDto productParameters, bool isAdmin);
        /// <summary>
        /// isAdmin and customerId are passed with the store id, so results can vary by role and
        /// customer.
        /// </summary>
        Task<List<ProductDto>> GetSnapOffers(int StoreId, int snapOfferCategory, bool isAdmin, int customerId);
        Task<DashboardDto> GetDashboard(int StoreId);
        Task<ProductDto> GetProduct(string productId, int StoreId, bool isAdmin, int customerId);
        /// <summary>
        /// NotSendIds is passed as one string rather than a list.
        /// </summary>
        Task<List<NotificationsDto>> GetNotifications(int roleId, int StoreId, DateTime SendData, string NotSendIds);
    }
}
