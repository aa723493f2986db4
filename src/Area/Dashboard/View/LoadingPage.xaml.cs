/*
 * Code-behind for a XAML page deriving from the shared base content page.
 */
using Xamarin.Forms;
using DALDELIO.Infrastructure;

namespace DALDELIO.Area.Dashboard.View
{
    public partial class LoadingPage : BaseContentPage
    {
        public LoadingPage() : base(false)
        {
            // Builds the page's controls from its XAML markup.
            InitializeComponent();
        }

    }
}
