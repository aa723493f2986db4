/*
 * A Grid subclass whose constructor builds its contents from the paired XAML markup.
 */
using Xamarin.Forms;

namespace DALDELIO.Area.Magazine.Templates.TemplateComponents
{
    public partial class ImageText3Component : Grid
    {
        public ImageText3Component()
        {
            InitializeComponent();
        }
    }
}
