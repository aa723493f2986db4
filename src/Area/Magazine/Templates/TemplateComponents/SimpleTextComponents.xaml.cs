/*
 * A Grid whose bindable Text is copied into simpleTextLabel each time the value changes, rather
 * than bound to the label directly.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DALDELIO.Area.Magazine.Templates.TemplateComponents
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class SimpleTextComponents : Grid
	{
		public string Text
		{
			get => (string)GetValue(TextProperty);
			set => SetValue(TextProperty, value);
		}

		/// <summary>
		/// OneWay with a null default, so the callback first fires when a non-null text is set;
		/// setting the same value again does not fire it.
		/// </summary>
		public static readonly BindableProperty TextProperty =
			BindableProperty.Create("Text", typeof(string), typeof(SimpleTextComponents), null, BindingMode.OneWay, null, TextPropertyChanged, null, null, null);

		private static void TextPropertyChanged(BindableObject bindable, object oldValue, object newValue)
		{
			((SimpleTextComponents)bindable).SetTextPropertyChanged((string)newValue);
		}

		private void SetTextPropertyChanged(string newValue)
		{
			// The HtmlLabel renders the text as HTML.
			simpleTextLabel.Text = newValue;
		}
		public SimpleTextComponents()
		{
			InitializeComponent();
		}
	}
}
