/*
 * A Grid tile that shows an image with a text label and sizes itself to both of them. The
 * ImageURI, Text and TextBackgroundColor bindable properties each pass their new value through a
 * static callback to an instance method that updates simpleImage or simpleTextLabel. The tile's
 * height is set only once the image's load-success handler and the label's size-change handler
 * have both stored a positive height. Whichever of the two arrives second triggers SetHeights. UI
 * changes are made directly on the main thread, or queued to it otherwise.
 */
using FFImageLoading.Forms;
using DALDELIO.Model;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace DALDELIO.Area.Magazine.Templates.TemplateComponents
{
    public partial class ImageText4Component : Grid
    {
        /// <summary>
        /// Both heights start at 0, and SetHeights does nothing until each one has been set to a
        /// positive value.
        /// </summary>
        private double imageDisplayHeight;
        private double labelHeight;

        #region "Properties, delegates"
        public static readonly BindableProperty ImageURIProperty =
        BindableProperty.Create("ImageURI", typeof(string), typeof(ImageText4Component), propertyChanged: ImageURIPropertyChanged);

        public string ImageURI
        {
            get { return (string)GetValue(ImageURIProperty); }
            set { SetValue(ImageURIProperty, value); }
        }

        private static void ImageURIPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as ImageText4Component).SetImageURIPropertyChanged((string)newValue);
        }

        private void SetImageURIPropertyChanged(string newValue)
        {
            ImageSource source = null;
            // Null or empty clears the picture. Any value starting with "http" is loaded as a URI;
            // everything else is treated as an embedded resource name.
            if (string.IsNullOrEmpty(newValue))
                source = null;
            else if (newValue.StartsWith("http"))
            {
                // A value that starts with "http" but is not a valid absolute URI makes the Uri
                // constructor throw here.
                source = ImageSource.FromUri(new Uri(newValue));
            }
            else
            {
                source = ImageSource.FromResource(newValue);
            }

            // When the property is set off the UI thread, the assignment is queued to the main
            // thread. WidthRequest is set to 500 on every change, including when the image is
            // cleared.
            if (MainThread.IsMainThread)
            {
                this.simpleImage.Source = source;
                this.WidthRequest = 500;
            }
            else
            {
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    this.simpleImage.Source = source;
                    this.WidthRequest = 500;

                });
            }

        }

        public static readonly BindableProperty TextProperty =
        BindableProperty.Create("Text", typeof(string), typeof(ImageText4Component), propertyChanged: TextPropertyChanged);

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        private static void TextPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as ImageText4Component).SetTextPropertyChanged((string)newValue);
        }

        private void SetTextPropertyChanged(string newValue)
        {
            this.simpleTextLabel.Text = newValue;
            // Setting any Text, even null, makes the image visible whether or not an ImageURI was
            // given.
            this.simpleImage.IsVisible = true;
        }

        public static readonly BindableProperty TextBackgroundColorProperty =
        BindableProperty.Create("TextBackgroundColor", typeof(string), typeof(ImageText4Component), propertyChanged: TextBackgroundColorPropertyChanged);

        public string TextBackgroundColor
        {
            get { return (string)GetValue(TextBackgroundColorProperty); }
            set { SetValue(TextBackgroundColorProperty, value); }
        }

        private static void TextBackgroundColorPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as ImageText4Component).SetTextBackgroundColorPropertyChanged((string)newValue);
        }

        private void SetTextBackgroundColorPropertyChanged(string newValue)
        {
            if (string.IsNullOrEmpty(newValue))
            {
                this.simpleTextLabel.BackgroundColor = Color.Transparent;
            }
            else
            {
                // Color.FromHex parses the string. The next line keeps only its RGB and forces
                // alpha to 0.70, so any alpha in the hex is discarded. For example, "#FF0000"
                // becomes red at 70% opacity.
                var background = Color.FromHex(newValue);
                var color = new Color(background.R, background.G, background.B, 0.70);
                this.simpleTextLabel.BackgroundColor = color;
            }

        }





        #endregion

        public ImageText4Component()
        {
            InitializeComponent();
            this.imageDisplayHeight = 0;
            this.labelHeight = 0;


        }



        /// <summary>
        /// Fits the image to the screen width less 20 and keeps its aspect ratio. Example:
        /// WidthXamarin 380, Density 2, image 1200x800 px gives width 360, image 600x400 units and
        /// scale 0.6. Because 800 &gt; 600 the trim is 3, so the display height is 400*0.6-3 = 237.
        /// </summary>
        private void simpleImage_Success(object sender, CachedImageEvents.SuccessEventArgs e)
        {
            DeviceScreenModel deviceInfo = App.DeviceScreenModel;
            int imageHeight = e.ImageInformation.OriginalHeight;
            int imageWidth = e.ImageInformation.OriginalWidth;

            double xamarinWidth = deviceInfo.WidthXamarin-20;
            double xamarinImageWidth = (double)imageWidth / deviceInfo.Density;
            double xamarinImageHeight = (double)imageHeight / deviceInfo.Density;
           

            double scale = xamarinWidth / xamarinImageWidth;
            int trimScale = 2;
            // The trim threshold is compared against the raw pixel height, not the density-scaled
            // height.
            if (imageHeight > 600) { trimScale = 3; }
            this.imageDisplayHeight = xamarinImageHeight * scale-trimScale;

            this.SetHeights();

        }

        /// <summary>
        /// Runs after both the image and the label report their sizes, in either order, and again
        /// on any later label resize.
        /// </summary>
        private void SetHeights()
        {
            if (this.labelHeight > 0 && this.imageDisplayHeight > 0)
            {
                // The label starts at 65% of the image height, so it overlaps the image by the
                // remaining 35%; only labelHeight minus 27% of the image is added below it, plus
                // 20. Example: image 400, label 150 gives 150 - 108 + 20 = 62, so the tile
                // requests 462.
                double calculatedHeight = this.labelHeight - this.imageDisplayHeight*0.27 +20;
                if (MainThread.IsMainThread)
                {
                    // The whole tile gets the image height plus the label's overhang. The image
                    // and the relative container get only the image height.
                    this.HeightRequest = imageDisplayHeight + calculatedHeight;
                    this.simpleImage.HeightRequest = this.imageDisplayHeight;
                    this.relative.HeightRequest = this.imageDisplayHeight;
                }
                else
                {
                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        this.HeightRequest = imageDisplayHeight + calculatedHeight;
                        this.simpleImage.HeightRequest = this.imageDisplayHeight;
                        this.relative.HeightRequest = this.imageDisplayHeight;

                    });
                }

            }
        }

      

        private void simpleTextLabel_SizeChanged(object sender, EventArgs e)
        {
           

            // A non-positive height, as before the label is first laid out, is stored but then
            // blocked by the check in SetHeights.
            this.labelHeight = this.simpleTextLabel.Height;
            this.SetHeights();
        }
    }
}
