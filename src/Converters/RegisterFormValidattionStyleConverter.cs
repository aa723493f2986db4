/*
 * Picks the style for a form field from an invalid flag. The parameter chooses between two style
 * families, and the value chooses the normal or the invalid style within that family.
 */
using System;
using System.Globalization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DALDELIO.Extensions;

namespace DALDELIO.Converters
{
    public class RegisterFormValidattionStyleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            bool isDark = false;

            // Parameter text "true" (any case) selects the Entry styles; a missing or unparsable
            // parameter leaves isDark false, selecting the SfTextInputLayout styles.
            if (parameter != null) bool.TryParse(parameter.ToString(), out isDark);

            Style defaultStyle = isDark ? Application.Current.Resources.TryGetStyle("EntryWhiteColorStyle") : Application.Current.Resources.TryGetStyle("SfTextInputLayoutWhiteStyle");
            Style defaultInvalidStyle = isDark ? Application.Current.Resources.TryGetStyle("InvalidEntryStyle") : Application.Current.Resources.TryGetStyle("SfTextInputLayoutInvalidColorStyle");

            if (value == null) return defaultStyle;

            bool isInvalid = false;
            // A value that does not parse as a boolean is treated as valid and gets the normal
            // style; for example, value true with parameter "True" returns InvalidEntryStyle.
            if (!bool.TryParse(value.ToString(), out isInvalid)) return defaultStyle;

            if (!isInvalid)
                return defaultStyle;

            return defaultInvalidStyle;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Application.Current.Resources.TryGetStyle("SfTextInputLayoutWhiteStyle");
        }
    }
}
