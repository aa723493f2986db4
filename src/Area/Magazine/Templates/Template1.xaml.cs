/*
 * Code-behind for one magazine layout. Its constructor only builds the view from the XAML, which
 * is compiled at build time per the attribute.
 */
using DALDELIO.Area.Magazine.Templates.TemplateComponents;
using DALDELIO.Controls;
using DALDELIO.Model.Magazine;
using DALDELIO.Resources;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DALDELIO.Area.Magazine.Templates
{
    [XamlCompilationAttribute(XamlCompilationOptions.Compile)]
    public partial class Template1 : MagazineTemplateGrid
	{
		public Template1 ()
		{
			InitializeComponent ();
        }
    }
}
