using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using DALDELIO.Infrastructure;
using DALDELIO.Model.Token;
using DALDELIO.Services.Interfaces;

namespace DALDELIO.Services
{
    /// <summary>
    /// Token service proxy.
    /// </summary>
    public class TokenService : HttpClientProxy ,ITokenService
    {

        #region Constructors

        /// <summary>Initializes a new instance of the <see cref="T:Infrastructure.TokenService"/> class.</summary>
        /// <param name="httpClient">Http client.</param>
        public TokenService(HttpClient httpClient) : base( httpClient)
        {
        }

        #endregion

        #region Methods

        /// <inheritdoc />
        public async Task<AccountToken> GetUserToken(string userName, string passWord, int storeId, bool isGuest)
        {
            // The flag is lowercased so the query reads "true" or "false" rather than "True", for
            // example "token?StoreId=2&IsGuest=false".
            var getUserTokenEndpoint = $"token?StoreId={storeId}&IsGuest={isGuest.ToString().ToLower()}";
            // The credentials travel in the body of a POST, never in the address.
            var credentials = new Dictionary<string, string>();

            // Credentials are sent only for a non-guest login with both values present; otherwise
            // an empty dictionary is posted.
            if (!string.IsNullOrEmpty(userName) && !string.IsNullOrEmpty(passWord) && !isGuest)
            {
                credentials["Username"] = userName;
                credentials["Password"] = passWord;
            }

            var result = await PostAsync<AccountToken, Dictionary<string, string>>(getUserTokenEndpoint, credentials, true);
            // IsGuest and LoginDate are set locally after the response, overwriting any values it
            // held. LoginDate is in UTC.
            result.IsGuest = isGuest;
            result.LoginDate = DateTime.UtcNow;

            return result;
        }

        /// <summary>
        /// Register notification token
        /// </summary>
        public async Task RegisterNotificationToken(RegisterCustomerTokenDto registerCustomerToken)
        {
            await PostAsync("/api/customers/registertoken", registerCustomerToken, false);
        }

        #endregion
    }
}
