/*
 * A linear gradient brush whose properties come from its XAML, compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DALDELIO.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BasicLinearGradientBrush: LinearGradientBrush
    {
        public BasicLinearGradientBrush()
        {
            // Applies the values declared in the XAML markup.
            InitializeComponent();
        }
    }
}
