/*
 * Holds compile-time service settings: a configuration identifier and a base address.
 */
namespace DALDELIO.Config
{
    public static class ServiceConfig
	{
		public const string ServiceConfigID = "NopCommerce";
        public const string BaseUrl = "https://shop.example/";
    }
}
