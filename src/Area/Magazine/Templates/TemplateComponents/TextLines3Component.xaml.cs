/*
 * A Grid control that shows a bindable string as body text, wrapping each new value in paragraph
 * tags before passing it to simpleTextLabel from the XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DALDELIO.Area.Magazine.Templates.TemplateComponents
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TextLines3Component : Grid
    {
        /// <summary>
        /// The change callback fires only when the value actually changes, so the null default
        /// leaves the label at its XAML text until a value is assigned.
        /// </summary>
        public static readonly BindableProperty TextProperty =
            BindableProperty.Create("Text", typeof(string), typeof(TextLines3Component), null, BindingMode.OneWay, propertyChanged: TextPropertyChanged);

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        private static void TextPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = (TextLines3Component)bindable;
            control.SetTextPropertyChanged((string)newValue);
        }
        private void SetTextPropertyChanged(string newValue)
        {
            // A null value joins as empty text, so the label gets an empty paragraph and not null.
            simpleTextLabel.Text = "<p>" + newValue + "</p>";
        }


        public TextLines3Component()
        {
            InitializeComponent();
        }
    }
}
