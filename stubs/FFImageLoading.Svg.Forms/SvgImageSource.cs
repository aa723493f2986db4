// Stand-in for FFImageLoading.Svg.Forms, which NuGet does not serve here: an SVG file is handed on
// as a file image source, since nothing is drawn here.
using System;
using System.Collections.Generic;
using System.Globalization;
using Xamarin.Forms;

namespace FFImageLoading.Svg.Forms
{
    public static class SvgImageSource
    {
        public static ImageSource FromFile(string file, int vectorWidth = 0, int vectorHeight = 0, bool usePixelsAsVectorSize = true, Dictionary<string, string> replaceStringMap = null)
            => ImageSource.FromFile(file);
    }

    public class SvgImageSourceConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            => value is string file ? SvgImageSource.FromFile(file) : value;

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }
}
