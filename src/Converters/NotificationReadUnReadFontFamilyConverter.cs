/*
 * Three converters each style a notification row from one boolean. The first two take a read flag:
 * unread gives bold font and black text, and read gives regular font and DarkGrey text. The third
 * takes a not-read flag and gives a RedColor background for true and White otherwise.
 */
using DALDELIO.Extensions;
using System;
using System.Globalization;
using Xamarin.Forms;

namespace DALDELIO.Converters
{
    public class NotificationReadUnReadFontFamilyConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null) return "UbuntuRegularFontFamily";

            // The cast requires a bool; unlike NotificationRedBackgroundConverter, a string or
            // other type here throws rather than falling back to a default.
            bool isRead = (bool)value;

            if (!isRead)
                return "UbuntuBoldFontFamily";
            else
                return "UbuntuRegularFontFamily";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return "UbuntuRegularFontFamily";
        }
    }
    public class NotificationReadUnReadTextColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var defaultValue = Application.Current.Resources.TryGetColor("DarkGrey");
            // A null value is treated like a read notification and gets DarkGrey.
            if (value == null) return defaultValue;

            bool isRead = (bool)value;

            return isRead ? defaultValue : Application.Current.Resources.TryGetColor("Black");
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Application.Current.Resources.TryGetColor("DarkGrey");
        }
    }
    public class NotificationRedBackgroundConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var defaultValue = Application.Current.Resources.TryGetColor("White");


            if (value == null) return defaultValue;


            // Parsing the value's text accepts both a bool and a string such as "True"; anything
            // unparsable falls back to white.
            if (!bool.TryParse(value.ToString(), out bool isNotRead))
                return defaultValue;


            return isNotRead ? Application.Current.Resources.TryGetColor("RedColor") : defaultValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Application.Current.Resources.TryGetColor("White");
        }
    }
}
