/*
 * Magazine page template whose layout comes from its XAML, compiled at build time, on a shared
 * template grid base.
 */
using DALDELIO.Area.Magazine.Templates.TemplateComponents;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DALDELIO.Area.Magazine.Templates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Template9 : Controls.MagazineTemplateGrid
    {
        public Template9()
        {
            // Builds the elements declared in the XAML; they cannot be accessed before this call.
            InitializeComponent();
        }
    }
}
