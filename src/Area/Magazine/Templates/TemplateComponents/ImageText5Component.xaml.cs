/*
 * Grid with two bindable string properties, ImageURI and Text, whose change callbacks push each
 * new value into the child elements simpleImage and simpleTextLabel. A set or a binding update
 * goes through the static callback, which casts the bindable back to this component and calls the
 * instance setter.
 */
using Xamarin.Forms;

namespace DALDELIO.Area.Magazine.Templates.TemplateComponents
{
    public partial class ImageText5Component : Grid
    {
        #region ImageURI

        public static readonly BindableProperty ImageURIProperty =
            BindableProperty.Create (
                nameof (ImageURI),
                typeof (string),
                typeof (ImageText5Component),
                propertyChanged: ImageURIPropertyChanged);

        public string ImageURI {
            get => (string)GetValue (ImageURIProperty);
            set => SetValue (ImageURIProperty, value);
        }

        /// <summary>
        /// Xamarin.Forms runs this only when the stored value actually changes, so an initial null
        /// leaves the image untouched.
        /// </summary>
        private static void ImageURIPropertyChanged (
            BindableObject bindable,
            object oldValue,
            object newValue)
            => ((ImageText5Component)bindable)
                .SetImageURIPropertyChanged ((string)newValue);

        private void SetImageURIPropertyChanged (string newValue) {
            ImageSource img = null;

            if (string.IsNullOrEmpty (newValue))
                img = null;
            else if (newValue.StartsWith ("http"))
                img = ImageSource.FromUri (new System.Uri (newValue));
            else
                img = ImageSource.FromResource (newValue);
            
            simpleImage.Source = img;
        }
        #endregion

        #region Text

        public static readonly BindableProperty TextProperty =
            BindableProperty.Create (
                nameof (Text),
                typeof (string),
                typeof (ImageText5Component),
                propertyChanged: TextPropertyChanged);

        public string Text {
            get => (string)GetValue (TextProperty);
            set => SetValue (TextProperty, value);
        }

        private static void TextPropertyChanged (
            BindableObject bindable,
            object oldValue,
            object newValue)
            => ((ImageText5Component)bindable)
                .SetTextPropertyChanged ((string)newValue);

        private void SetTextPropertyChanged (string newValue)
            => simpleTextLabel.Text = newValue;

        #endregion

        #region Constractor 
        /// <summary>
        /// InitializeComponent creates the children that both callbacks write into.
        /// </summary>
        public ImageText5Component()
        {
            InitializeComponent();
        }
        #endregion
    }
}
