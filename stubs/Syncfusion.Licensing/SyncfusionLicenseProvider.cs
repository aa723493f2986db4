// Stand-in for Syncfusion.Licensing, which NuGet does not serve here. There is no licence key and
// none is accepted: the app stays unlicensed, and this is said once on standard output.
using System;

namespace Syncfusion.Licensing
{
    public static class SyncfusionLicenseProvider
    {
        static bool warned;

        public static void RegisterLicense(string licenseKey)
        {
            if (warned) return;
            warned = true;
            Console.WriteLine("[Licence] No licence key is accepted here: the app runs unlicensed.");
        }
    }
}
