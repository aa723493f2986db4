/*
 * Maps an HTTP status code to a localized user message: any 4xx code gives the "BadRequest" text,
 * any 5xx code gives the "InternalServerError" text, and every other code gives an empty string.
 */
using DALDELIO.Localize;
using System.Net;

namespace DALDELIO.Extensions
{
    public static class HttpStatusCodeExtension
    {
        public static string GetErrorMessage(this HttpStatusCode statusCode)
        {
            var code = (int)statusCode;
            if (code >= 400 && code <= 499)
            {
                return LocalizeText.GetLocalize("BadRequest");

            }
            else if (code >= 500 && code <= 599)
            {
                return LocalizeText.GetLocalize("InternalServerError");

            }
            else return "";



        }
    }
}
