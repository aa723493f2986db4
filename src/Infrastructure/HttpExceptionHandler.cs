/*
 * An exception carrying an HTTP status code together with the parsed error body, which may be
 * null, so that callers can build user messages from both.
 */
using System;
using System.Net;
using DALDELIO.Model;

namespace DALDELIO.Infrastructure
{
	public class HttpExceptionHandler : Exception
	{
		public HttpExceptionHandler(HttpStatusCode statusCode, ErrorsRootObject errors)
		{
			StatusCode = statusCode;
			Errors = errors;
		}

		public HttpStatusCode StatusCode { get; set; }
		public ErrorsRootObject Errors { get; set; }
		
	}
}
