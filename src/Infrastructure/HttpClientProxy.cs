/*
 * Base class for API clients built on one shared HttpClient. Before each request it resets the
 * client's default Authorization header and sets a Bearer token from the stored account unless
 * told not to, then sends JSON through Newtonsoft.Json and deserializes the response body into the
 * requested type.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using DALDELIO.Extensions;


namespace DALDELIO.Infrastructure 
{
    public abstract class  HttpClientProxy
    {
        private readonly HttpClient _httpClient;

        public HttpClientProxy(HttpClient httpClient)
        {
            _httpClient = httpClient;
        }

        /// <summary>
        /// Sets the stored account's token on the shared client's default headers; a call made
        /// without a token, or with no account stored, sends none.
        /// </summary>
        private HttpClient CreateClient(bool withOutToken = false)
        {
            // Without this reset, a header set by an earlier call would stay on a request made
            // with withOutToken.
            this._httpClient.DefaultRequestHeaders.Authorization = null;
            if (!withOutToken)
            {
                var account = SecureStorageExtension.GetAccount();
                if (account != null && !string.IsNullOrEmpty(account.AccessToken))
                {
                    this._httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", account.AccessToken);
                }
            }


            return _httpClient;
        }

        public async Task<T> GetAsync<T>(string requestUri, bool withOutToken = false)
        {
            // Nothing here checks the status code, so any error handling must come from the
            // client's message handler.
            var response = await CreateClient(withOutToken).GetAsync(requestUri).ConfigureAwait(false);
            var content = await response.Content.ReadAsStringAsync();
            return JsonConvert.DeserializeObject<T>(content);

        }

        public async Task PostAsync<T>(string requestUri, T payload, bool withOutToken = false)
        {
            var client = CreateClient(withOutToken);
            var json = JsonConvert.SerializeObject(payload);

            HttpContent httpContent = new StringContent(json, Encoding.UTF8, "application/json");
            // Only the POST methods escape the URI with Uri.EscapeUriString; GetAsync sends
            // requestUri unchanged. This overload discards the response, so it returns normally
            // for any status that the handler lets through.
            await client.PostAsync(System.Uri.EscapeUriString(requestUri), httpContent).ConfigureAwait(false);
        }
        public async Task<TResult> PostAsync<TResult, TPayload>(string requestUri, TPayload payload, bool withOutToken = false)
        {
            var client = CreateClient(withOutToken);
            var json = JsonConvert.SerializeObject(payload);

            HttpContent httpContent = new StringContent(json, Encoding.UTF8, "application/json");
            var response = await client.PostAsync(System.Uri.EscapeUriString(requestUri), httpContent).ConfigureAwait(false);
            var content = await response.Content.ReadAsStringAsync();
            return JsonConvert.DeserializeObject<TResult>(content);
        }
    }
}
