/*
 * A grid preset as a white card with rounded corners, vertical margins, no row spacing and one
 * auto-width column.
 */
using DALDELIO.Effects;
using DALDELIO.Extensions;
using Xamarin.Forms;

namespace DALDELIO.Controls
{
	public class MagazineTemplateGrid : Grid
	{
		public MagazineTemplateGrid()
		{
			RowSpacing = 0;
			Padding = new Thickness(0, 0, 0, 0);
			Margin = new Thickness(0,10, 0, 10);
			BackgroundColor = Application.Current.Resources.TryGetColor("White");
			RoundCornersEffect.SetCornerRadius(this, 32);
			
			// An auto-width column sizes to its widest child.
			ColumnDefinitions.Add(new ColumnDefinition() { Width = GridLength.Auto });
		}
	}
}
