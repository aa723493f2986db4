/*
 * Declares asynchronous magazine queries: every magazine for a store, and one magazine's template
 * pages or products for a given customer and store.
 */
using DALDELIO.Model.Catalog;
using DALDELIO.Model.Magazine;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DALDELIO.Services.Interfaces
{
    public interface IMagazineService
    {
        Task<List<MagazineDto>> GetAllMagazines(int storeId);
        Task<List<MagazineTemplatesPagesDto>> GetMagazine(int magazineId, int customerId, int storeId);
        Task<List<MagazineProductDto>> GetProducts(int magazineId, int customerId, int storeId);
    }
}
