/*
 * Code-behind for a XAML-compiled template derived from MagazineTemplateGrid; it only loads its
 * markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DALDELIO.Area.Magazine.Templates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Template5 : Controls.MagazineTemplateGrid
    {

        public Template5()
        {
            // Creates the elements declared in the paired XAML; without this call none of them
            // would exist.
            InitializeComponent();
            
        }
    }
}
