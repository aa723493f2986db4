/*
 * Code-behind for a magazine template whose layout is declared in its paired XAML file.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Internals;
using DALDELIO.Controls;
using DALDELIO.Effects;
using DALDELIO.Area.Magazine.Templates.TemplateComponents;

namespace DALDELIO.Area.Magazine.Templates
{
    public partial class Template7 : MagazineTemplateGrid
    {
        public Template7()
        {
            // Loads the paired XAML and creates the controls it declares.
            InitializeComponent();
        }
    }
}
