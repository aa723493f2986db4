/*
 * Reads magazine data from the backend through HttpClientProxy GET calls. GetAllMagazines lists a
 * store's magazines. For a single magazine id, GetMagazine fetches its template pages and
 * GetProducts fetches its products, and both calls are also scoped by customer id and store id.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DALDELIO.Infrastructure;
using DALDELIO.Model.Catalog;
using DALDELIO.Model.Magazine;
using DALDELIO.Services.Interfaces;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


namespace DALDELIO.Services
{
    public class MagazineService : HttpClientProxy, IMagazineService
    {
        public MagazineService(System.Net.Http.HttpClient httpClient) : base(httpClient)
        {
        }

        /// <summary>
        /// Every id goes into the query string as given; no call checks the ids or caches the
        /// result.
        /// </summary>
        public async Task<List<MagazineDto>> GetAllMagazines(int storeId)
        {
            return await GetAsync<List<MagazineDto>>($"/api/magazines/getallmagazines?storeId={storeId}")
                .ConfigureAwait(false);
        }
        public async Task<List<MagazineTemplatesPagesDto>> GetMagazine(int magazineId, int customerId, int storeId)
        {
            return await GetAsync<List<MagazineTemplatesPagesDto>>($"/api/magazines/getpages?magazineId={magazineId}&customerId={customerId}&storeId={storeId}")
                .ConfigureAwait(false);
        }

        public async Task<List<MagazineProductDto>> GetProducts(int magazineId, int customerId, int storeId)
        {
            return await GetAsync<List<MagazineProductDto>>($"/api/magazines/getproducts?magazineId={magazineId}&customerId={customerId}&storeId={storeId}")
                .ConfigureAwait(false);
        }

    }

}
