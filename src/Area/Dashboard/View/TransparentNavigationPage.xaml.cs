/*
 * Navigation page whose two constructors, with or without a root page, both load its XAML-declared
 * layout.
 */
using Xamarin.Forms;

namespace DALDELIO.Area.Dashboard.View
{
    public partial class TransparentNavigationPage : NavigationPage
    {
        public TransparentNavigationPage()
        {
            InitializeComponent();
        }
        public TransparentNavigationPage(Page root) : base(root)
        {
            InitializeComponent();
        }
    }
}
