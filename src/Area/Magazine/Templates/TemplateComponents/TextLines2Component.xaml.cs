/*
 * Grid-based XAML component with a bindable Text property; each change to Text goes through a
 * static callback into the instance, which copies it to simpleTextLabel from the XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DALDELIO.Area.Magazine.Templates.TemplateComponents
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class TextLines2Component : Grid
	{
		public string Text
		{
			get => (string)GetValue(TextProperty);
			set => SetValue(TextProperty, value);
		}

		/// <summary>
		/// Defaults to null and binds one-way; the callback runs only when the value actually
		/// changes, so the label keeps its XAML text until Text is first set.
		/// </summary>
		public static readonly BindableProperty TextProperty =
			BindableProperty.Create("Text", typeof(string), typeof(TextLines2Component), null, BindingMode.OneWay, null, TextPropertyChanged, null, null, null);

		private static void TextPropertyChanged(BindableObject bindable, object oldValue, object newValue)
		{
			((TextLines2Component)bindable).SetTextPropertyChanged((string)newValue);
		}

		private void SetTextPropertyChanged(string newValue)
		{
			simpleTextLabel.Text = newValue;
		}
		public TextLines2Component()
		{
			InitializeComponent();
		}
	}
}
