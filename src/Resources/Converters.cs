/*
 * Backs a Xamarin.Forms resource dictionary whose entries InitializeComponent loads from markup.
 */
namespace DALDELIO.Resources
{
    using Xamarin.Forms;

    public partial class Converters : ResourceDictionary
    {
        public Converters()
        {
            InitializeComponent();
        }
    }
}
