/*
 * Code-behind for a XAML layout compiled at build time, built on MagazineTemplateGrid.
 */
using Xamarin.Forms.Xaml;

namespace DALDELIO.Area.Magazine.Templates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Template10 : Controls.MagazineTemplateGrid
    {
        public Template10()
        {
            // Creates the elements declared in the paired XAML; without this call they never
            // appear.
            InitializeComponent();
        }
    }
}
