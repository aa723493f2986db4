/*
 * Maps a boolean flag to a font family resource key: true gives the bold Ubuntu family, while
 * false or null gives the regular one.
 */
using System;
using System.Globalization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DALDELIO.Extensions;

namespace DALDELIO.Converters
{
    public class AddressFontFamilyConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string defaultFontFamily = "UbuntuRegularFontFamily";
            if (value == null) return defaultFontFamily;

            // A non-null value must be a bool, or this cast throws InvalidCastException.
            bool isDefault = (bool)value;

            return isDefault ? "UbuntuBoldFontFamily" : defaultFontFamily;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Application.Current.Resources.TryGetColor("BaseFontColor");
        }
    }
}
