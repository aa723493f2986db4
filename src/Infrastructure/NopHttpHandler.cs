/*
 * A message handler that turns every non-success response into an HttpExceptionHandler carrying
 * the status code and the body parsed as ErrorsRootObject, or null when the body cannot be parsed.
 */
using DALDELIO.Model;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace DALDELIO.Infrastructure
{
	public class NopHttpHandler : DelegatingHandler
	{

		public NopHttpHandler() { }

		protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
		{
			HttpResponseMessage responseMessage = await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
			if (!responseMessage.IsSuccessStatusCode)
			{
				await ManageHttpResponseMessage(responseMessage);
			}
			// Reached only on success, because ManageHttpResponseMessage always throws.
			responseMessage.EnsureSuccessStatusCode();

			return responseMessage;
		}


		private async Task ManageHttpResponseMessage(HttpResponseMessage responseMessage)
		{

			ErrorsRootObject errors = null;
			var content = await responseMessage.Content.ReadAsStringAsync();
			// Parse failures are swallowed so the status code still reaches the caller, with
			// Errors left null.
			try
			{
				errors = JsonConvert.DeserializeObject<ErrorsRootObject>(content);

			}
			catch (Exception)
			{
			}
			
			throw new HttpExceptionHandler(responseMessage.StatusCode, errors);
		}


	}
}
