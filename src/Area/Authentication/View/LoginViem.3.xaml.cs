using DALDELIO.Infrastructure;
using Syncfusion.XForms.TextInputLayout;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DALDELIO.Area.Authentication.View
{
    public partial class LoginViem : BaseContentPage
    {
    }
}
