/*
 * A Xamarin.Forms Grid that serves as a top bar, with image buttons on the left and right and a
 * center slot that shows either a text label or an image. Each bindable property has a change
 * callback that copies the new value onto a named child element built by InitializeComponent. The
 * control keeps no state of its own beyond the bindable values. A button becomes visible once it
 * is given an image, and the center label appears only while CenterLabel is non-empty.
 */
using System;
using System.Globalization;
using System.Windows.Input;

using DALDELIO.Converters;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DALDELIO.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NavigationBar : Grid
    {
        #region Binding Properties
        /// <summary>
        /// Change callbacks fire only when a value actually changes, so the default null never
        /// triggers them and a button with no image set stays as the layout declares it.
        /// </summary>
        public static readonly BindableProperty LeftButtonImageProperty =
          BindableProperty.Create(nameof(LeftButtonImage), typeof(string),
              typeof(NavigationBar), propertyChanged: LeftButtonImagePropertyChanged);

        public static readonly BindableProperty RightButtonImageProperty =
            BindableProperty.Create(nameof(RightButtonImage), typeof(string),
                typeof(NavigationBar), propertyChanged: RightButtonImagePropertyChanged);

        /// <summary>
        /// A null command is passed straight through, which clears the gesture's command.
        /// </summary>
        public static readonly BindableProperty LeftButtonCommandProperty =
          BindableProperty.Create(nameof(LeftButtonCommand), typeof(ICommand),
              typeof(NavigationBar), propertyChanged: (b, o, n) => (b as NavigationBar).LeftButtonCommandChanged((ICommand)n));

        public static readonly BindableProperty RightButtonCommandProperty =
            BindableProperty.Create(nameof(RightButtonCommand), typeof(ICommand),
                typeof(NavigationBar), propertyChanged: (b, o, n) => (b as NavigationBar).RightButtonCommandChanged((ICommand)n));

        public static readonly BindableProperty CenterLabelProperty =
            BindableProperty.Create(nameof(CenterLabel), typeof(string),
                typeof(NavigationBar), propertyChanged: CenterLabelPropertyChanged);

        public static readonly BindableProperty CenterLabelTextColorProperty =
            BindableProperty.Create(nameof(CenterLabelTextColor), typeof(Color),
                typeof(NavigationBar), propertyChanged: CenterLabelTextColorPropertyChanged);

        #endregion

        public string LeftButtonImage
        {
            get => (string)GetValue(LeftButtonImageProperty);
            set => SetValue(LeftButtonImageProperty, value);
        }

        /// <summary>
        /// The static callback casts the sender to NavigationBar and forwards only the new value to
        /// the instance overload.
        /// </summary>
        static void LeftButtonImagePropertyChanged(BindableObject bindable, object oldValue, object newValue)
            => ((NavigationBar)bindable).LeftButtonImagePropertyChanged((string)newValue);

        /// <summary>
        /// Each call creates a fresh converter. Every image change, including one to null, makes
        /// the button visible, and nothing in this class hides it again.
        /// </summary>
        void LeftButtonImagePropertyChanged(string newValue)
        {
            var imageConverter = new ImagetoImageSource();
            // The image name is passed in the converter's parameter slot, and the value slot is
            // left null.
            leftButton.Source = (ImageSource)imageConverter.Convert(null, typeof(NavigationBar), newValue, CultureInfo.CurrentCulture);
            leftButton.IsVisible = true;
        }

        public string RightButtonImage
        {
            get => (string)GetValue(RightButtonImageProperty);
            set => SetValue(RightButtonImageProperty, value);
        }

        static void RightButtonImagePropertyChanged(BindableObject bindable, object oldValue, object newValue)
            => ((NavigationBar)bindable).RightButtonImagePropertyChanged((string)newValue);

        void RightButtonImagePropertyChanged(string newValue)
        {
            var imageConverter = new ImagetoImageSource();
            rightButton.Source = (ImageSource)imageConverter.Convert(null, typeof(NavigationBar), newValue, CultureInfo.CurrentCulture);
            rightButton.IsVisible = true;
        }

        public ICommand LeftButtonCommand
        {
            get => (ICommand)GetValue(LeftButtonCommandProperty);
            set => SetValue(LeftButtonCommandProperty, value);
        }

        /// <summary>
        /// Forwards the command to leftButtonGesture, so tapping the left image runs it.
        /// </summary>
        void LeftButtonCommandChanged(ICommand n) => leftButtonGesture.Command = n;

        public ICommand RightButtonCommand
        {
            get => (ICommand)GetValue(RightButtonCommandProperty);
            set => SetValue(RightButtonCommandProperty, value);
        }

        void RightButtonCommandChanged(ICommand n) => rightButtonGesture.Command = n;

        public string CenterLabel
        {
            get => (string)GetValue(CenterLabelProperty);
            set => SetValue(CenterLabelProperty, value);
        }

        static void CenterLabelPropertyChanged(BindableObject bindable, object oldValue, object newValue)
            => ((NavigationBar)bindable).CenterLabelPropertyChanged((string)newValue);

        /// <summary>
        /// The label and centerImage are mutually exclusive. For example, "Home" shows the label
        /// and hides the image, while "" or null hides the label and shows the image.
        /// </summary>
        void CenterLabelPropertyChanged(string newValue)
        {
            if (string.IsNullOrEmpty(newValue))
            {
                // The text is cleared along with hiding the label, so no old title remains in it.
                centerLabel.Text = string.Empty;
                centerLabel.IsVisible = false;
                centerImage.IsVisible = true;
            }
            else
            {
                centerLabel.Text = newValue;
                centerLabel.IsVisible = true;
                centerImage.IsVisible = false;
            }
        }

        public Color CenterLabelTextColor
        {
            get => (Color)GetValue(CenterLabelTextColorProperty);
            set => SetValue(CenterLabelTextColorProperty, value);
        }

        static void CenterLabelTextColorPropertyChanged(BindableObject bindable, object oldValue, object newValue)
            => ((NavigationBar)bindable).CenterLabelTextColorPropertyChanged((Color)newValue);

        /// <summary>
        /// The colour is applied directly to centerLabel, whether or not the label is currently
        /// visible.
        /// </summary>
        void CenterLabelTextColorPropertyChanged(Color newValue) => centerLabel.TextColor = newValue;

        public NavigationBar()
        {
            // This must run first because it creates leftButton, centerLabel and the other named
            // children that the callbacks write to.
            InitializeComponent();
            // The label starts hidden because the change callback does not run for the default
            // null, so nothing else would hide it before a CenterLabel value arrives.
            centerLabel.IsVisible = false;
        }
    }
}
