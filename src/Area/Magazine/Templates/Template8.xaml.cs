/*
 * Code-behind for a compiled-XAML magazine template grid whose layout comes from its XAML markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DALDELIO.Area.Magazine.Templates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Template8 : DALDELIO.Controls.MagazineTemplateGrid
    {
        public Template8()
        {
            // Builds the children declared in the XAML; without this call the grid has none of
            // them.
            InitializeComponent();
        }
    }
}
