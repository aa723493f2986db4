using DALDELIO.Localize;
using System.Net;

namespace DALDELIO.Extensions
{
    public static class HttpStatusCodeExtension
    {
        /// <summary>
        /// 4xx gives the bad-request text, 5xx the server-error text, any other code an empty
        /// string.
        /// </summary>
        public static string GetErrorMessage(this HttpStatusCode StatusCode)
        {

            var result = (int)StatusCode;
            if (result >= 400 && result <= 499)
            {
                return LocalizeText.GetLocalize("BadRequest");

            }
            else if (result >= 500 && result <= 599)
            {
                return LocalizeText.GetLocalize("InternalServerError");

            }
            else return "";



        }
    }
}
