/*
 * A Shell subclass that adds nothing to Xamarin.Forms Shell.
 */
using Xamarin.Forms;

namespace DALDELIO.Infrastructure
{
    public class BaseShell : Shell
    {
        public BaseShell()
        {
        }
    }
}
