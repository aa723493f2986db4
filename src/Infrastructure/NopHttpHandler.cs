using DALDELIO.Model;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Acr.UserDialogs;

namespace DALDELIO.Infrastructure
{
	/// <summary>
	/// Turns any non-success response into HttpExceptionHandler, so callers see typed errors
	/// instead of raw responses.
	/// </summary>
	public class NopHttpHandler : DelegatingHandler
	{

		public NopHttpHandler() { }

		protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
		{
			HttpResponseMessage responceMessage = await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
			if (!responceMessage.IsSuccessStatusCode)
			{
				await ManageHttpResponceMessage(responceMessage);
			}
			// Reached only on success, because the branch above always throws.
			responceMessage.EnsureSuccessStatusCode();

			return responceMessage;
		}


		/// <summary>
		/// A body that is not valid JSON leaves errors null; the exception is still thrown with the
		/// status code.
		/// </summary>
		private async Task ManageHttpResponceMessage(HttpResponseMessage responceMessage)
		{

			ErrorsRootObject errors = null;
			var content = await responceMessage.Content.ReadAsStringAsync();
			try
			{
				errors = JsonConvert.DeserializeObject<ErrorsRootObject>(content);

			}
			catch (Exception)
			{
			}
			
			throw new HttpExceptionHandler(responceMessage.StatusCode, errors);
		}


	}
}
