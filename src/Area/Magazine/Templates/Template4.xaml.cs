/*
 * Derives from MagazineTemplateGrid and adds nothing beyond loading its paired XAML layout.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DALDELIO.Area.Magazine.Templates

{
    public partial class Template4 : DALDELIO.Controls.MagazineTemplateGrid

    {
        public Template4()
        {
            // Named XAML elements exist only after this call returns.
            InitializeComponent();

            
            
        }
    }
}
