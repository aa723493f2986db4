using Autofac;
using DALDELIO.Area.Dashboard.ViewModel;
using DALDELIO.Infrastructure;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Application = Xamarin.Forms.Application;

namespace DALDELIO.Area.Dashboard.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DashboardView : BaseContentPage
    {
        public DashboardView() : base(false)
        {
            InitializeComponent();

            var vm = App.Container.Resolve<DashboardViewModel>();
            // Set before loading so bindings observe the view model's updates.
            BindingContext = vm;

            // Blocks the constructor until loading completes, so the page has its data before it
            // is shown; the load runs off the UI thread, so none of it waits for the thread that
            // waits for it.
            System.Threading.Tasks.Task.Run(() => vm.InitializeAsync(null)).GetAwaiter().GetResult();
        }
    }
}
