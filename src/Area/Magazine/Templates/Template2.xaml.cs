/*
 * Code-behind for a magazine page layout built on MagazineTemplateGrid, with its content defined
 * in XAML.
 */
using Xamarin.Forms;

namespace DALDELIO.Area.Magazine.Templates
{
    public partial class Template2 : Controls.MagazineTemplateGrid
    {
        #region Constructors
        public Template2()
        {
            // Builds the XAML-defined children; named elements stay null until this runs.
            InitializeComponent();
        }
        #endregion Constructors
    }
}
