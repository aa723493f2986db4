/*
 * XAML-compiled page that passes false to its base page constructor, then builds its
 * markup-defined controls.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DALDELIO.Area.Authentication.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PasswordResetActionView : DALDELIO.Infrastructure.BaseContentPage
    {
        public PasswordResetActionView() : base(false)
        {
            // Named XAML elements remain null until this call runs.
            InitializeComponent();
        }
    }
}
