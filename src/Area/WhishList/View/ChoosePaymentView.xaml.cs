/*
 * Page code-behind that copies chip selection changes onto the IsSelected flag of each
 * PaymentModel involved.
 */
using DALDELIO.Infrastructure;
using DALDELIO.Model.ShoppingCart;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DALDELIO.Area.WhishList.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChoosePaymentView : BaseContentPage
    {
        public ChoosePaymentView() : base(false)
        {
            InitializeComponent();
        }

        private void SfChipGroup_SelectionChanged(object sender, Syncfusion.Buttons.XForms.SfChip.SelectionChangedEventArgs e)
        {
            // Both checks run, so one event can select the new item and clear the old one; a null
            // side is skipped.
            if (e.AddedItem != null)
            {
                ((PaymentModel)e.AddedItem).IsSelected = true;
            }
            if (e.RemovedItem != null)
            {
                ((PaymentModel)e.RemovedItem).IsSelected = false;
            }
        }
    }
}
