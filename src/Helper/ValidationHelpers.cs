using System.Net.Mail;

namespace DALDELIO.Helper
{
    public static class ValidationHelpers
    {
        /// <summary>
        /// True only if the parsed address equals the input exactly; display names, surrounding
        /// spaces and null are rejected.
        /// </summary>
        public static bool ValidEmail(string value)
        {
            try
            {
                var address = new MailAddress(value ?? "");
                return address.Address == (value ?? "");
            }
            catch
            {
                return false;
            }
        }
    }
}
