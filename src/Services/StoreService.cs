/*
 * Store data is read through GET calls made with the inherited GetAsync, and each method returns
 * the deserialized DTO for its path.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using DALDELIO.Infrastructure;
using DALDELIO.Model.Store;
using DALDELIO.Services.Interfaces;

namespace DALDELIO.Services
{
    public class StoreService: HttpClientProxy, IStoreService
    {
        /// <summary>Initializes a new instance of the <see cref="T:Infrastructure.StoreService"/> class.</summary>
        /// <param name="httpClient">Http client.</param>
        public StoreService(HttpClient httpClient)
            : base(httpClient)
        {
        }

        public async Task<List<StoreDto>> GetAllStores()
        {
            return await GetAsync<List<StoreDto>>("/api/stores/getallstores", true).ConfigureAwait(false);
        }

        /// <summary>
        /// Unlike the three store calls, this one passes false as the second argument to GetAsync.
        /// </summary>
        public async Task<AppVersions> GetAppVersions()
        {
            return await GetAsync<AppVersions>(
                "/api/versions", false).ConfigureAwait(false);
        }

        public async Task<StoreInfoDto> GetStoreInfo(int storeId)
        {
            // The store id goes into the query string, so storeId 7 gives the path
            // api/stores/storeinfo?storeId=7.
            return  await GetAsync<StoreInfoDto>(string.Format("api/stores/storeinfo?storeId={0}", storeId), true).ConfigureAwait(false);
        }

        public async Task<List<StoreDto>> GetStores()
        {
            return await GetAsync<List<StoreDto>>("api/stores/getstores", true).ConfigureAwait(false);
        }
    }
}
