/*
 * Declares asynchronous store lookups: two store lists, one store's info, and app version data.
 */
using DALDELIO.Model.Magazine;
using DALDELIO.Model.Store;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DALDELIO.Services.Interfaces
{
    public interface IStoreService
    {
        Task<List<StoreDto>> GetStores();
        Task<List<StoreDto>> GetAllStores();
        Task<StoreInfoDto> GetStoreInfo(int storeId);

        Task<AppVersions> GetAppVersions();

    }
}
