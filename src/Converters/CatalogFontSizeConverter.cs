/*
 * Gives the constant font size 13 whatever the bound value or parameter; converting back throws
 * NotSupportedException, so only one-way binding works.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace DALDELIO.Converters
{
    public class CatalogFontSizeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return 13;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
