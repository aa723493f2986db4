/*
 * Uses the same pattern as SimpleTextComponents: the bindable Text property pushes each new value
 * into the XAML-defined simpleTextLabel through its change callback.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DALDELIO.Area.Magazine.Templates.TemplateComponents
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TextBracketsComponent : Grid
    {
        /// <summary>
        /// The default is null and the callback runs only on a change, so the label keeps its XAML
        /// text until a different value arrives.
        /// </summary>
        public static readonly BindableProperty TextProperty
            = BindableProperty.Create(
                nameof(Text),
                typeof(string),
                typeof(TextBracketsComponent),
                default(string),
                BindingMode.OneWay,
                propertyChanged: TextPropertyChanged);

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        static void TextPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // The cast holds because this callback is registered only for TextBracketsComponent's
            // own property.
            var control = (TextBracketsComponent)bindable;
            control.SetTextPropertyChanged((string)newValue);
        }

        void SetTextPropertyChanged(string newValue)
        {
            // The text between the brackets is rendered as HTML.
            this.simpleTextLabel.Text = newValue;
        }

        public TextBracketsComponent()
        {
            InitializeComponent();
        }
    }
}
