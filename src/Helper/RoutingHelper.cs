/*
 * Maps a Shell navigation target to one of four fixed route names by a substring match on the
 * target's original URI string, and returns an empty string when none of them match.
 */
using Xamarin.Forms;

namespace DALDELIO.Helper
{
    public static class RoutingHelper
    {

        public static string GetRouteItem(this ShellNavigatingEventArgs shell)
        {
            // The checks run in this order, so a location containing several of the names yields
            // the first one listed here.
            if (shell.Target.Location.OriginalString.Contains("Dashboard"))
                return "Dashboard";
            if (shell.Target.Location.OriginalString.Contains("WhishList"))
                return "WhishList";
            if (shell.Target.Location.OriginalString.Contains("MyAccount"))
                return "MyAccount";
            if (shell.Target.Location.OriginalString.Contains("Notifications"))
                return "Notifications";


            return string.Empty;
        }
    }
}
