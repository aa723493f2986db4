/*
 * Code-behind for a MagazineTemplateGrid subclass whose layout comes entirely from its paired XAML
 * markup.
 */
using DALDELIO.Area.Magazine.Templates.TemplateComponents;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DALDELIO.Area.Magazine.Templates
{
    public partial class Template6 : DALDELIO.Controls.MagazineTemplateGrid
    {
        public Template6()
        {
            // Loads the elements declared in the XAML; named elements are unset before this runs.
            InitializeComponent();
        }
    }
}
