/*
 * Login page code-behind that passes false to the base page constructor, then loads its
 * XAML-defined layout.
 */
using DALDELIO.Area.Authentication.ViewModel;
using DALDELIO.Infrastructure;
using System.Net.Sockets;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DALDELIO.Area.Authentication.View
{
    public partial class LoginViem : BaseContentPage
    {
        public LoginViem()
            : base(false)
        {
            // Controls declared in the page's XAML can be used only after this call.
            InitializeComponent();
        }

    }
}
