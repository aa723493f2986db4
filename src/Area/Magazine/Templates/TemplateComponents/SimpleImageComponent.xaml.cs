/*
 * Shows one image from a bound path and stays hidden until a non-empty path arrives. Setting
 * ImageURI builds either a remote or an embedded-resource source, then assigns it on the main
 * thread, shows the grid and fixes the image width to the screen width minus 20. An empty path
 * hides the grid and zeroes the image size. When the image reports a successful load,
 * simpleImage_Success sets the height by scaling the original pixel size to that same width, so
 * the aspect ratio is kept.
 */
using FFImageLoading.Forms;
using DALDELIO.Model;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace DALDELIO.Area.Magazine.Templates.TemplateComponents
    {
    public partial class SimpleImageComponent : Grid
        {
        #region Conctructores

        public SimpleImageComponent()
            {
            InitializeComponent();
            // Starts hidden so an unset slot takes no layout space until ImageURI gets a non-empty
            // value.
            IsVisible = false;
            }


        #endregion


        #region Propertys

        #region NameElement
        public static readonly BindableProperty NameElementProperty =
            BindableProperty.Create(nameof(NameElement),
                typeof(string),
                typeof(SimpleImageComponent));
        public string NameElement
            {
            get => (string)GetValue(NameElementProperty);
            set => SetValue(NameElementProperty, value);
            }

        #endregion

        #region ImageURI
        public static readonly BindableProperty ImageURIProperty =
            BindableProperty.Create(nameof(ImageURI),
                typeof(string),
                typeof(SimpleImageComponent),
                propertyChanged: ImageURIPropertyChanged);
        public string ImageURI
            {
            get => (string)GetValue(ImageURIProperty);
            set => SetValue(ImageURIProperty, value);
            }
        private static void ImageURIPropertyChanged(BindableObject bindable, object oldValue, object newValue)
            {
            (bindable as SimpleImageComponent).SetImageURIPropertyChanged(newValue as string);
            }

        private void SetImageURIPropertyChanged(string newValue)
            {
            if (!string.IsNullOrEmpty(newValue))
                {
                ImageSource imageSource = null;
                // Any value starting with "http", https included, is loaded as a Uri, and new Uri
                // throws on a malformed string. Anything else is treated as an embedded resource
                // name.
                if (newValue.StartsWith("http"))
                    {
                    imageSource = ImageSource.FromUri(new Uri(newValue));
                    }
                else
                    {
                    imageSource = ImageSource.FromResource(newValue);
                    }
                // The property can change off the UI thread through bindings, so view changes are
                // marshalled to the main thread unless already there.
                if (MainThread.IsMainThread)
                    {
                    this.simpleImage.Source = imageSource;
                    this.IsVisible = true;
                    // Screen width minus 20 must stay equal to widthOfTables in
                    // simpleImage_Success, or the computed height will not match the drawn width.
                    this.simpleImage.WidthRequest = App.DeviceScreenModel.WidthXamarin - 20;
                    }
                else
                    {
                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        this.simpleImage.Source = imageSource;
                        this.IsVisible = true;
                        this.simpleImage.WidthRequest = App.DeviceScreenModel.WidthXamarin - 20;
                    });
                    }
                }
            else
                {
                // Zeroing both size requests as well as hiding keeps an empty image from reserving
                // space.
                if (MainThread.IsMainThread)
                    {
                    this.IsVisible = false;
                    this.simpleImage.HeightRequest = 0;
                    this.simpleImage.WidthRequest = 0;
                    }
                else
                    {
                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        this.IsVisible = false;
                        this.simpleImage.HeightRequest = 0;
                        this.simpleImage.WidthRequest = 0;
                    });
                    }
                }
            }
        #endregion


        #region SetBrushBackground
        public static readonly BindableProperty SetBrushBackgroundProperty =
            BindableProperty.Create(nameof(SetBrushBackground),
                typeof(bool),
                typeof(SimpleImageComponent), propertyChanged: SetBrushBackgroundPropertyChanged);
        public bool SetBrushBackground
            {
            get => (bool)GetValue(SetBrushBackgroundProperty);
            set => SetValue(SetBrushBackgroundProperty, value);
            }
        private static void SetBrushBackgroundPropertyChanged(BindableObject bindable, object oldValue, object newValue)
            {
            (bindable as SimpleImageComponent).SetBrushBackgroundPropertyChangedMethod(newValue);
            }

        private void SetBrushBackgroundPropertyChangedMethod(object newValue)
            {
            // Only true has an effect: it sets Brush.Default. Setting false later does not restore
            // the earlier background.
            if ((bool)newValue)
                this.Background = Brush.Default;
            }
        #endregion

        #endregion

        #region Methods 

        /// <summary>
        /// Example: a 1080×1800 pixel image, density 3 and screen width 380 give widthOfTables 360,
        /// width 360 and height 600 in device units, and scale 1. Because 1800 &gt; 600, offset is
        /// 3 and HeightRequest becomes 597.
        /// </summary>
        private void simpleImage_Success(object sender, CachedImageEvents.SuccessEventArgs e)
            {
            var deviceScreen = App.DeviceScreenModel;

            var height = e.ImageInformation.OriginalHeight;
            var width = e.ImageInformation.OriginalWidth;

            double widthOfTables = deviceScreen.WidthXamarin - 20;

            double imageWidthonPD = width / deviceScreen.Density;
            double imageHeightonPD = height / deviceScreen.Density;

            var scale = widthOfTables / imageWidthonPD;

            // The offset is 2 units, or 3 when the original height exceeds 600 pixels. It is
            // subtracted from the scaled height.
            var offset = 2;

            if (height > 600)
                offset = 3;

            // The load event may arrive off the UI thread, so the height is set directly only when
            // already on the main thread.
            if (MainThread.IsMainThread)
                this.simpleImage.HeightRequest = ((imageHeightonPD * scale) - offset);
            else
                {
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    this.simpleImage.HeightRequest = ((imageHeightonPD * scale) - offset);
                });
                }
            }




        #endregion

        }
    }
