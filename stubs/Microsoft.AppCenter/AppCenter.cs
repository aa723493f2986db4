// Stand-in for Microsoft.AppCenter (AppCenter, Analytics, Crashes), which NuGet does not serve
// here: there is no analytics service, so each event and error is written to standard output.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        public static void Start(string appSecret, params Type[] services)
            => Console.WriteLine("[AppCenter] started: " + string.Join(", ", services.Select(s => s.Name)));
    }
}

namespace Microsoft.AppCenter.Analytics
{
    public class Analytics
    {
        public static void TrackEvent(string name, IDictionary<string, string> properties = null)
            => Console.WriteLine($"[Analytics] {name} {string.Join(", ", (properties ?? new Dictionary<string, string>()).Select(p => p.Key + "=" + p.Value))}");
    }
}

namespace Microsoft.AppCenter.Crashes
{
    public class Crashes
    {
        public static void TrackError(Exception exception, IDictionary<string, string> properties = null)
            => Console.WriteLine($"[Crashes] {exception.GetType().Name}: {exception.Message}");
    }
}
