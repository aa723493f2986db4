/*
 * A Grid control whose bindable Title string is copied unchanged into titleLabel from its XAML
 * each time the value changes.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DALDELIO.Area.Magazine.Templates.TemplateComponents
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TitleComponent : Grid
    {
        /// <summary>
        /// The binding is one-way with a null default, and the callback runs only on a real change,
        /// so the label keeps its XAML text until a title is set.
        /// </summary>
        public static readonly BindableProperty TitleProperty =
            BindableProperty.Create("Title", typeof(string), typeof(TitleComponent), null, BindingMode.OneWay, propertyChanged: TitlePropertyChanged);

        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        private static void TitlePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = (TitleComponent)bindable;
            control.SetTitlePropertyChanged((string)newValue);
        }
        private void SetTitlePropertyChanged(string newValue)
        {
            titleLabel.Text = newValue;
        }

        public TitleComponent()
        {
            // This creates titleLabel, which the change handler writes to.
            InitializeComponent();
        }
    }
}
