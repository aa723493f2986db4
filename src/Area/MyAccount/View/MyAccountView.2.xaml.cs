using DALDELIO.Infrastructure;
using Xamarin.Forms.Xaml;

namespace DALDELIO.Area.MyAccount.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyAccountView : BaseContentPage
    {
        /// <summary>
        /// Code-behind for the account page; all behaviour lives in its XAML and view model.
        /// </summary>
        public MyAccountView()
        {
            InitializeComponent();
        }
    }
}
