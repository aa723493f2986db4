/*
 * Code-behind for a XAML page that is compiled at build time and derives from the shared base
 * page.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DALDELIO.Area.Authentication.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PasswordResetView : Infrastructure.BaseContentPage
    {
        public PasswordResetView() : base(false)
        {
            // Builds the controls declared in the XAML, and named elements stay null until this
            // runs.
            InitializeComponent();
        }
    }
}
