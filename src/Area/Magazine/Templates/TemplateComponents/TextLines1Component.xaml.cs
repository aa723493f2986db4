/*
 * Shows a single text string in a label flanked by two lines, and sizes the lines and the grid to
 * follow the label's height whenever the label resizes.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DALDELIO.Area.Magazine.Templates.TemplateComponents
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TextLines1Component : Grid
    {
        /// <summary>
        /// One-way bindable string whose change callback copies each new value straight into the
        /// label.
        /// </summary>
        public static readonly BindableProperty TextProperty
            = BindableProperty.Create(
                nameof(Text),
                typeof(string),
                typeof(TextLines1Component),
                default(string),
                BindingMode.OneWay,
                propertyChanged: TextPropertyChanged);

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        /// <summary>
        /// Static change callback that casts the bindable to this component and forwards the new
        /// value, null included, to the label.
        /// </summary>
        static void TextPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = (TextLines1Component)bindable;
            control.SetTextPropertyChanged((string)newValue);
        }

        void SetTextPropertyChanged(string newValue)
        {
            this.simpleTextLabel.Text = newValue;
        }

        public TextLines1Component()
        {
            // Must run first, since the named label and lines are only created here.
            InitializeComponent();

            //Para adaptar lineas a android
            if (Device.RuntimePlatform == Device.Android)
            {
                this.leftLine.StrokeThickness = 40;
                this.rightLine.StrokeThickness = 40;
            }

        }        
        /// <summary>
        /// Label height plus 30 sets both line end points and the grid's requested height, e.g. a
        /// 20-high label gives 50 for each.
        /// </summary>
        private void simpleTextLabel_SizeChanged(object sender, EventArgs e)
        {
            Xamarin.Essentials.MainThread.BeginInvokeOnMainThread(() =>
            {
                this.leftLine.Y2 = this.simpleTextLabel.Height + 30;
                this.rightLine.Y2 = this.simpleTextLabel.Height + 30;
                this.HeightRequest = this.simpleTextLabel.Height + 30;

            });
        }
    }
}
