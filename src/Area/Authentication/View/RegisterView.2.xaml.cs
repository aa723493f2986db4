using DALDELIO.Infrastructure;
using Xamarin.Forms.Xaml;

namespace DALDELIO.Area.Authentication.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RegisterView : BaseContentPage
    {
    }
}
