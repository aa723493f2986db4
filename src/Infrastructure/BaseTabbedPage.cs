/*
 * A TabbedPage subclass that adds nothing to Xamarin.Forms TabbedPage.
 */
using Xamarin.Forms;

namespace DALDELIO.Infrastructure
{
    public class BaseTabbedPage : TabbedPage
    {
        public BaseTabbedPage()
        {
        }
    }
}
