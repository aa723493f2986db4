/*
 * Code-behind for a magazine template grid whose layout is declared in XAML, which the attribute
 * compiles at build time.
 */
using DALDELIO.Effects;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;
using Xamarin.Forms.Xaml;

namespace DALDELIO.Area.Magazine.Templates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Template3 : DALDELIO.Controls.MagazineTemplateGrid
    {
        public Template3()
        {
            // Builds the elements declared in the XAML, so without this call the grid gets none of
            // its layout.
            InitializeComponent();
        }
    }
}
