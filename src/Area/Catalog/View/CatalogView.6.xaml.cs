using LR.ViewModel;
using System;
using Newtonsoft.Json;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Syncfusion.SfComboBox.XForms;
using Behaviors;
using System.Threading.Tasks;

namespace DALDELIO.Area.Catalog.View
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CatalogView : DALDELIO.Infrastructure.BaseContentPage
	{
		public CatalogView()
		{

			// The view model has to be the BindingContext before InitializeComponent runs, so that
			// XAML bindings resolve against it the moment they are created.
			CatalogViewModel viewModel = new CatalogViewModel();
			BindingContext = viewModel;
			InitializeComponent();
			lastCategory = controls["txt_lastCategory"] as Label;
			Frame frame = controls["mid_header"] as Frame;
			frame.WidthFor += Frame_WidthFor;
			


			search_field_one.Behaviors.Add(new UnfocusOnTextChanged());
			search_field_one.Behaviors.Add(new UnfocusOnTextChanged { Delay = 1000 });
			
		}

		VisualElement _SelectedChild = null;
		protected override async void ListItemSelected(CategoryMenuItem item)
		{
			// Nothing happens for a null item, or when m_GetConfigs returns false.
			if (item != null && m_GetConfigs())
			{
				// This work is not awaited, so ListItemSelected returns before the header moves or
				// the featured page opens.
				Task.Run(() =>
				{
					// The offset grows with the length of the name: 0.02 per character below 4
					// characters and 0.04 per character from 4 upward. For example, "Toy" gives
					// 0.06 and "Shoes" gives 0.20.
					double widthVar = Convert.ToDouble(item.Name.Length) < 4 ? 0.02 * item.Name.Length : 0.04 * item.Name.Length;
					if (m_header.IsVisible)
					{
						// The header animation and the scroll both touch UI elements, so they are
						// marshalled back to the main thread from the background task.
						Xamarin.Essentials.MainThread.InvokeOnMainThreadAsync(() =>
						{
							// The header slides to Width times (_iHeaderPostion minus the offset),
							// taking 100 ms.
							m_header.TranslateTo(Width * (_iHeaderPostion - widthVar), 0, 100, Easing.Linear);
						});

						Xamarin.Essentials.MainThread.InvokeOnMainThreadAsync(async () =>
						{
							await m_scrollView.ScrollToAsync(_SelectedChild, ScrollToPosition.Start, false);
						});

					}
					if (item.CanFeatured)
						OpenPageForCategory(item);
				});
			}
		}
		private void Frame_WidthFor(object sender, MemberAccessEventArgs<double> e)
		{
			// The last width reported by mid_header is cached here, and ListItemSelected uses it
			// for the header slide.
			_iHeaderPostion = e.Value;

		}



		public DataTemplate LoadDataTemplate()
		{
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
				subLabel.SetBinding(Label.FontSizeProperty, new Binding(".", converter: (Application.Current.Resources["catalogCategoryFontsConverter"] as Infrastructure.Utils.Converters.CatalogCategoryFontsConverter), converterParameter: "FontSize"));
				subLabel.SetBinding(Label.FontFamilyProperty, new Binding(".", converter: (Application.Current.Resources["catalogCategoryFontsConverter"] as Infrastructure.Utils.Converters.CatalogCategoryFontsConverter), converterParameter: "FontFamily"));
				subLabel.SetBinding(Label.TextColorProperty, new Binding(".", converter: (Application.Current.Resources["catalogCategoryFontsConverter"] as Infrastructure.Utils.Converters.CatalogCategoryFontsConverter), converterParameter: "TextColor"));
				subLabel.SetBinding(Label.TextProperty, new Binding("Name"));

				// The triggers come in False/True pairs on the IsSelected value. They override the
				// size, font and colour from the converter bindings, giving bold, black text when
				// the item is selected.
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
							// The frame has zero padding so that the label's 10-unit side margins
							// are the only inset around the category name.
							Padding = new Thickness(0),
							BackgroundColor = Color.Transparent,
							HasShadow = false,
							Content = subLabel
						}
					}
				};
			});
		}

		protected override void OnPropertyChanged(string propertyName = null)
		{
			base.OnPropertyChanged(propertyName);
		}
	}
}
