/*
 * Backs a Xamarin.Forms resource dictionary whose entries InitializeComponent loads from markup.
 */
namespace DALDELIO.Resources
{
    using Xamarin.Forms;

    public partial class Styles : ResourceDictionary
    {
        public Styles()
        {
            InitializeComponent();
        }
    }
}
