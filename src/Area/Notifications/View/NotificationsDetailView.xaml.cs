/*
 * Page code-behind that only builds its XAML-compiled layout after passing false to its base page
 * constructor.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DALDELIO.Infrastructure;

namespace DALDELIO.Area.Notifications.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NotificationsDetailView : BaseContentPage
    {
        public NotificationsDetailView() : base(false)
        {
            // Creates the controls declared in the XAML; named elements are null until this runs.
            InitializeComponent();
        }
    }
}
