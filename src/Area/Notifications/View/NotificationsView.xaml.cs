using Autofac;
using DALDELIO.Area.Notifications.ViewModel;
using DALDELIO.Infrastructure;
using Xamarin.Forms.Xaml;

namespace DALDELIO.Area.Notifications.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NotificationsView : BaseContentPage
    {
        public NotificationsView() : base(false)
        {
            InitializeComponent();
            // The tab is created by MainView's XAML, so the view model comes from the container.
            BindingContext = App.Container.Resolve<NotificationsViewModel>();
        }
    }
}
