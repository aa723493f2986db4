// Stand-in for Syncfusion.Licensing, which NuGet does not serve here. There is no licence key and
// none is accepted: the app stays unlicensed and the warning is written once, as the real one
// warns an unlicensed app.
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
            Console.WriteLine("[Licence] This application was built using a trial version of Syncfusion Essential Studio. Please include a valid license to permanently remove this license validation message.");
        }
    }
}
