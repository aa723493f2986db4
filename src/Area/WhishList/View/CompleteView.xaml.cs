/*
 * Xamarin.Forms page on BaseContentPage whose content is defined entirely in its compiled XAML.
 */
using DALDELIO.Infrastructure;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DALDELIO.Area.WhishList.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CompleteView : BaseContentPage
    {
        public CompleteView() : base(false)
        {
            InitializeComponent();
        }
    }
}
