/*
 * Page class whose XAML markup is compiled at build time and loaded when the page is constructed.
 */
using DALDELIO.Infrastructure;
using Xamarin.Forms.Xaml;

namespace DALDELIO.Area.Authentication.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RegisterView : BaseContentPage
    {
        public RegisterView()
        : base(false)
        {
            // Builds the controls declared in the XAML; named elements are null until this runs.
            InitializeComponent();
        }
    }
}
