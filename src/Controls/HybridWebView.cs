/*
 * A WebView subclass that declares no members of its own.
 */
using Xamarin.Forms;

namespace DALDELIO.Controls
{
    public class HybridWebView : WebView
    {
    }
}
