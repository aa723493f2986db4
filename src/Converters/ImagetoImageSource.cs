using System;
using System.Globalization;
using Xamarin.Forms;

namespace DALDELIO.Converters
{
    /// <summary>
    /// The bound value is ignored. The parameter names an embedded PNG, so "logo" loads
    /// DALDELIO.Resources.Images.logo.png.
    /// </summary>
    public class ImagetoImageSource : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (parameter != null)
                return ImageSource.FromResource($"DALDELIO.Resources.Images.{parameter}.png");

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
