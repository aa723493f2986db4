/*
 * Declares asynchronous store-opening, with an overload taking an app name.
 */
using System.Threading.Tasks;

namespace DALDELIO.Infrastructure.Interfaces
{
    public interface ILatest
    {
        Task OpenAppInStore();
        Task OpenAppInStore(string appName);
    }
}
