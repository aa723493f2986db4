/*
 * Turns a checked flag into a text color: checked gives the White resource, unchecked or null
 * gives the BaseFontColor resource, and the parameter "Not" inverts the flag first.
 */
using DALDELIO.Extensions;
using System;
using System.Globalization;
using Xamarin.Forms;

namespace DALDELIO.Converters
{
    public class ChipTextColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var defaultValue = Application.Current.Resources.TryGetColor("BaseFontColor");
            if (value == null) return defaultValue;

            bool isChecked = (bool)value;

            // Example: value true with parameter "Not" becomes false and so returns BaseFontColor;
            // any other parameter text leaves the flag as it is.
            if (parameter != null && parameter.ToString() == "Not")
                isChecked = !isChecked;

            return isChecked ? Application.Current.Resources.TryGetColor("White") : defaultValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Application.Current.Resources.TryGetColor("BaseFontColor");
        }
    }
}
