/*
 * Code-behind for a XAML page built on BaseContentPage; its controls come from markup.
 */
using DALDELIO.Infrastructure;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DALDELIO.Area.WhishList.View
{
    public partial class AddNewAddressView : BaseContentPage
    {
        public AddNewAddressView() : base(false)
        {
            // Builds the XAML-declared controls; named elements stay null until this runs.
            InitializeComponent();
        }

    }
}
