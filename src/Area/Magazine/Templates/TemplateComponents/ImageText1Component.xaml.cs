/*
 * Shows an image with a caption and sizes itself so the pair fits the screen width. Three bindable
 * string properties push their values into named child controls: the image source, the caption
 * text, and the caption grid's background colour. The component's height comes from two values
 * captured by separate events: the shown image height when the image loader succeeds, and the
 * caption height when the label resizes. Both are kept in fields, and SetHeights applies them only
 * once both are positive, so either event may come first. UI writes are moved to the main thread
 * when needed.
 */
using System;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace DALDELIO.Area.Magazine.Templates.TemplateComponents
{
    public partial class ImageText1Component : Grid
    {
        /// <summary>
        /// Image height in device-independent units, set by simpleImage_Success; 0 means not yet
        /// known and holds back SetHeights.
        /// </summary>
        private double imageDisplayHeight;
        /// <summary>
        /// Last measured caption height; stays 0 until the label first reports a size.
        /// </summary>
        private double labelHeight;

        public ImageText1Component()
        {
            InitializeComponent();
            imageDisplayHeight = 0;
            labelHeight = 0;
        }
        #region Bindable Properties
        /// <summary>
        /// Changes go through ImageURIPropertyChanged to the instance method below; the default is
        /// null, which shows no image.
        /// </summary>
        public static readonly BindableProperty ImageURIProperty = BindableProperty.Create(
            propertyName: "ImageURI",
            returnType: typeof(string),
            declaringType: typeof(ImageText1Component),
            defaultValue: default(string),
            defaultBindingMode: BindingMode.OneWay,
            validateValue: null,
            propertyChanged: ImageURIPropertyChanged
            );
        public string ImageURI
        {
            get { return (string)GetValue(ImageURIProperty); }
            set { SetValue(ImageURIProperty, value); }
        }
        static void ImageURIPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = (ImageText1Component)bindable;
            control.SetImageURIPropertyChanged((string)newValue);
        }
        void SetImageURIPropertyChanged(string newValue)
        {
            ImageSource source = null;
            // Null or empty clears the picture. Any value starting with "http" is loaded as a URI,
            // anything else as an embedded resource name.
            if (string.IsNullOrEmpty(newValue))
                source = null;
            else if (newValue.StartsWith("http"))
            {
                // A value that starts with "http" but is not a valid absolute URI makes the Uri
                // constructor throw.
                source = ImageSource.FromUri(new Uri(newValue));
            }
            else
            {
                source = ImageSource.FromResource(newValue);
            }
            // Property changes can arrive off the UI thread, and controls may only be touched on
            // the main thread, so the same assignments run directly or are queued.
            if (MainThread.IsMainThread)
            {
                simpleImage.Source = source;
                // Fixed 500-unit width requests on both the grid and the image; the height is set
                // later, once the loaded image's real size is known.
                WidthRequest = 500;
                simpleImage.WidthRequest = 500;
            }
            else
            {
                MainThread.BeginInvokeOnMainThread(() =>
                 {
                     simpleImage.Source = source;
                     WidthRequest = 500;
                     simpleImage.WidthRequest = 500;
                 });
            }
        }
        public static readonly BindableProperty TextProperty = BindableProperty.Create(
            propertyName: "Text",
            returnType: typeof(string),
            declaringType: typeof(ImageText1Component),
            defaultValue: default(string),
            defaultBindingMode: BindingMode.OneWay,
            validateValue: null,
            propertyChanged: TextPropertyChanged
            );
        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }
        static void TextPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = (ImageText1Component)bindable;
            control.SetTextPropertyChanged((string)newValue);
        }
        void SetTextPropertyChanged(string newValue)
        {
            // Only the label changes here; the resulting resize reaches SetHeights through
            // simpleTextLabel_SizeChanged.
            simpleTextLabel.Text = newValue;
        }
        public static readonly BindableProperty TextBackgroundColorProperty =BindableProperty.Create(
            propertyName: "TextBackgroundColor",
            returnType: typeof(string),
            declaringType: typeof(ImageText1Component),
            defaultValue: default(string),
            defaultBindingMode: BindingMode.OneWay,
            validateValue: null,
            propertyChanged: TextBackgroundColorPropertyChanged
            );
        public string TextBackgroundColor
        {
            get { return (string)GetValue(TextBackgroundColorProperty); }
            set { SetValue(TextBackgroundColorProperty, value); }
        }
        static void TextBackgroundColorPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = (ImageText1Component)bindable;
            control.SetTextBackgroundColorPropertyChanged((string)newValue);
        }
        void SetTextBackgroundColorPropertyChanged(string newValue)
        {
            // Expects a hex colour string, as accepted by Color.FromHex.
            Color color = Color.FromHex(newValue);
            labelGrid.BackgroundColor = color;
        }
        #endregion
        /// <summary>
        /// Scales the original pixel size, divided by screen density, to the screen width less 20.
        /// Example: 1200x900 px, density 3, WidthXamarin 380 gives 400x300, screen width 360, scale
        /// 0.9, height 270, less 3 (900 &gt; 600) = 267.
        /// </summary>
        void simpleImage_Success(object sender, FFImageLoading.Forms.CachedImageEvents.SuccessEventArgs e)
        {
            var deviceScreenModel = App.DeviceScreenModel;
            var fullsizeImageHeight = e.ImageInformation.OriginalHeight;
            var fullsizeImageWidth = e.ImageInformation.OriginalWidth;
            var screenWidth = deviceScreenModel.WidthXamarin - 20;
            var imageWidth = fullsizeImageWidth / deviceScreenModel.Density;
            var imageHeight = fullsizeImageHeight / deviceScreenModel.Density;
            var scale = screenWidth / imageWidth;
            // Trim taken off the scaled height: 2 units, or 3 when the original is taller than 600
            // pixels.
            var extraPixels = 2;
            if (fullsizeImageHeight > 600)
            {
                extraPixels = 3;
            }       
            imageDisplayHeight = imageHeight * scale -extraPixels;
            SetHeights();       
        }
    
        void simpleTextLabel_SizeChanged(object sender, System.EventArgs e)
        {
            // Each resize stores the new height and recomputes, so caption changes keep the total
            // height current.
            labelHeight = simpleTextLabel.Height;
            SetHeights();
        }
        /// <summary>
        /// Does nothing until both heights are positive; each later call recomputes from the latest
        /// values.
        /// </summary>
        private void SetHeights()
        {
            double calculatedHeight;
            if (labelHeight > 0 && imageDisplayHeight > 0)
            {
                // The caption's top sits at 0.73 of the image height, so the part below the image
                // is the caption height minus the 0.27 it covers, and +20 pads the bottom; e.g.
                // label 100, image 400 gives 100 - 108 + 20 = 12 below the image.
                calculatedHeight = labelHeight - (imageDisplayHeight * 0.27) + 20;
                if (MainThread.IsMainThread)
                {
                    // The total is the image height plus the part of the caption below it; the
                    // image and the relative container get only the image height.
                    HeightRequest = imageDisplayHeight + calculatedHeight;
                    simpleImage.HeightRequest = imageDisplayHeight;
                    relative.HeightRequest = imageDisplayHeight;
                }
                else
                {
                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        HeightRequest = imageDisplayHeight + calculatedHeight;
                        simpleImage.HeightRequest = imageDisplayHeight;
                        relative.HeightRequest = imageDisplayHeight;
                    });
                }
            }
       
        }
    }
}
