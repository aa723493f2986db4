/*
 * Declares asynchronous token retrieval from credentials, a store id and a guest flag, plus
 * registration of a notification token.
 */
using DALDELIO.Model.Token;
using System.Threading.Tasks;

namespace DALDELIO.Services.Interfaces
{
    public interface ITokenService
    {
        Task<AccountToken> GetUserToken(string userName, string passWord, int storeId, bool isGuest);
        Task RegisterNotificationToken(RegisterCustomerTokenDto registerCustomerToken);
    }
}
