/*
 * Returns the regular Ubuntu font family key for every bound value and parameter; only one-way use
 * works, as ConvertBack throws NotSupportedException.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace DALDELIO.Converters
{
    public class CatalogFontFamilyConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return "UbuntuRegularFontFamily";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
