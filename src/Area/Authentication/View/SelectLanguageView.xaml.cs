using DALDELIO.Infrastructure;
using Xamarin.Forms.Xaml;

namespace DALDELIO.Area.Authentication.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelectLanguageView : BaseContentPage
    {
        /// <summary>
        /// Passes setWhiteBackground false to the base page, while the XAML still sets
        /// NavigationPage.HasNavigationBar to False.
        /// </summary>
        public SelectLanguageView() : base(setWhiteBackground: false)
        {
            InitializeComponent();
        }
    }
}
