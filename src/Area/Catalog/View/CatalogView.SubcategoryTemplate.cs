/*
 * Builds the row template for subcategory items: a label showing the item's Name, wrapped in a
 * borderless transparent Frame inside a Grid. Font size, family and color come first from a shared
 * converter, then from data triggers keyed on the item's IsSelected flag. Each template instance
 * is built when its factory lambda runs, so resource lookups happen per item, not once.
 */
using Xamarin.Forms;

namespace DALDELIO.Area.Catalog.View
{
	public partial class CatalogView : DALDELIO.Infrastructure.BaseContentPage
	{
		public DataTemplate LoadDataTemplate()
		{
			// The lambda is the template's factory, so every resource read below repeats for each
			// created cell; a missing key throws from the resource indexer at that point.
			return new DataTemplate(() =>
			{
				Label subLabel = new Label
				{
					StyleId = "subLabel",
					Margin = new Thickness(10, 0, 10, 0),
					HorizontalOptions = LayoutOptions.FillAndExpand,
					VerticalOptions = LayoutOptions.FillAndExpand,
					HorizontalTextAlignment = TextAlignment.Center,
					VerticalTextAlignment = TextAlignment.Center,
					LineBreakMode = LineBreakMode.NoWrap
				};
				// Path "." passes the whole item to the converter, and the parameter string
				// selects which styling value it should return.
				subLabel.SetBinding(Label.FontSizeProperty, new Binding(".", converter: (Application.Current.Resources["catalogCategoryFontsConverter"] as DALDELIO.Converters.CatalogCategoryFontsConverter), converterParameter: "FontSize"));
				subLabel.SetBinding(Label.FontFamilyProperty, new Binding(".", converter: (Application.Current.Resources["catalogCategoryFontsConverter"] as DALDELIO.Converters.CatalogCategoryFontsConverter), converterParameter: "FontFamily"));
				subLabel.SetBinding(Label.TextColorProperty, new Binding(".", converter: (Application.Current.Resources["catalogCategoryFontsConverter"] as DALDELIO.Converters.CatalogCategoryFontsConverter), converterParameter: "TextColor"));
				subLabel.SetBinding(Label.TextProperty, new Binding("Name"));

				// Each trigger reads IsSelected through the label's own BindingContext, i.e. the
				// bound item, and compares it against the string value given. Font size is 12
				// whether the item is selected or not.
				subLabel.Triggers.Add(new DataTrigger(typeof(Label))
				{
					Binding = new Binding("BindingContext.IsSelected", source: subLabel),
					Value = "False",
					Setters = { new Setter { Property = Label.FontSizeProperty, Value = 12d } }
				});
				subLabel.Triggers.Add(new DataTrigger(typeof(Label))
				{
					Binding = new Binding("BindingContext.IsSelected", source: subLabel),
					Value = "True",
					Setters = { new Setter { Property = Label.FontSizeProperty, Value = 12d } }
				});
				subLabel.Triggers.Add(new DataTrigger(typeof(Label))
				{
					Binding = new Binding("BindingContext.IsSelected", source: subLabel),
					Value = "False",
					Setters = { new Setter { Property = Label.FontFamilyProperty, Value = "UbuntuRegularFontFamily" } }
				});
				// Selected items switch to the bold family; unselected ones use the regular
				// family.
				subLabel.Triggers.Add(new DataTrigger(typeof(Label))
				{
					Binding = new Binding("BindingContext.IsSelected", source: subLabel),
					Value = "True",
					Setters = { new Setter { Property = Label.FontFamilyProperty, Value = "UbuntuBoldFontFamily" } }
				});
				subLabel.Triggers.Add(new DataTrigger(typeof(Label))
				{
					Binding = new Binding("BindingContext.IsSelected", source: subLabel),
					Value = "False",
					Setters = { new Setter { Property = Label.TextColorProperty, Value = (Color)Application.Current.Resources["BaseFontColor"] } }
				});
				// Selected text uses the "Black" resource color, unselected text uses
				// "BaseFontColor".
				subLabel.Triggers.Add(new DataTrigger(typeof(Label))
				{
					Binding = new Binding("BindingContext.IsSelected", source: subLabel),
					Value = "True",
					Setters = { new Setter { Property = Label.TextColorProperty, Value = (Color)Application.Current.Resources["Black"] } }
				});

				return new Grid
				{
					Children =
					{
						new Frame
						{
							// Zero padding leaves the label's 10-unit side margins as the only
							// horizontal inset.
							Padding = new Thickness(0),
							BackgroundColor = Color.Transparent,
							HasShadow = false,
							Content = subLabel
						}
					}
				};
			});
		}
	}
}
