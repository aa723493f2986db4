/*
 * Styles a CatalogCategoryItem for display, with the converter parameter choosing which aspect to
 * return: font size, font family or text color. A null item, a null parameter or any other
 * parameter text yields null.
 */
using DALDELIO.Extensions;
using DALDELIO.Model.Catalog;
using System;
using System.Globalization;
using Xamarin.Forms;

namespace DALDELIO.Converters
{
    public class CatalogCategoryFontsConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (parameter == null) return null;
            if (value == null) return null;

            // The cast throws if the bound value is not a CatalogCategoryItem.
            CatalogCategoryItem item = (CatalogCategoryItem)value;

            if (parameter.ToString() == "FontSize")
            {
                return item.IsSubcategory ? 12 : 15;
            }
            else if (parameter.ToString() == "FontFamily")
            {
                if (!item.IsSelected)
                    return "UbuntuRegularFontFamily";
                else
                    return "UbuntuBoldFontFamily";
            }
            else if (parameter.ToString() == "TextColor")
            {
                // A selected item always gets the fixed color #222222; otherwise subcategories use
                // the BaseFontColor resource and top-level items white, so an unselected top-level
                // item comes out white.
                if (item.IsSelected)
                    return Color.FromHex("#222222");
                else
                    return item.IsSubcategory ? Application.Current.Resources.TryGetColor("BaseFontColor") : Color.White;
            }

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
