/*
 * Builds the wish-list page by loading its XAML layout, resolving a view model from the app's
 * container, binding it, and running its initialization before the constructor returns.
 */
using System.Runtime.CompilerServices;

using Autofac;


using DALDELIO.Area.WhishList.ViewModel;
using DALDELIO.Infrastructure;


using Syncfusion.ListView.XForms;
using Syncfusion.XForms.Border;
using Syncfusion.XForms.RichTextEditor;

using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DALDELIO.Area.WhishList.View {
    public partial class WhishListView : BaseContentPage
    {
        public WhishListView() : base(false)
        {
            this.InitializeComponent();
            var vm = App.Container.Resolve<WhishListViewModel>();
            this.BindingContext = vm;
            // Blocks until InitializeAsync, given null, finishes. Any exception it throws surfaces
            // here unwrapped.
            vm.InitializeAsync(null).ConfigureAwait(false).GetAwaiter().GetResult();
        }
    }
}
