/*
 * Declares three attached bindable properties that any BindableObject can carry: badge text, text
 * color and background color. Each has a static Get/Set pair that reads or writes the value on the
 * given object, which is the form XAML needs to set Badge.Text and the others as attributes.
 */
using System;
using Xamarin.Forms;

namespace DALDELIO.Controls
{
    public class Badge
    {
        /// <summary>
        /// Defaults are an empty string, white text and a gray background, so an object with
        /// nothing set still reads these values; all three bind two-way by default.
        /// </summary>
        public static readonly BindableProperty TextProperty = BindableProperty.CreateAttached("Text", typeof(string), typeof(Badge), String.Empty, BindingMode.TwoWay);
        public static readonly BindableProperty TextColorProperty = BindableProperty.CreateAttached("TextColor", typeof(Color), typeof(Badge), Color.White, BindingMode.TwoWay);
        public static readonly BindableProperty BackgroundColorProperty = BindableProperty.CreateAttached("BackgroundColor", typeof(Color), typeof(Badge), Color.Gray, BindingMode.TwoWay);

        public static string GetText(BindableObject target) => (string)target.GetValue(TextProperty);
        public static void SetText(BindableObject view, string value)
        {
            view.SetValue(TextProperty, value);
        }

        public static Color GetTextColor(BindableObject target) => (Color)target.GetValue(TextColorProperty);
        public static void SetTextColor(BindableObject view, Color value)
        {
            view.SetValue(TextColorProperty, value);
        }

        public static Color GetBackgroundColor(BindableObject target) => (Color)target.GetValue(BackgroundColorProperty);
        public static void SetBackgroundColor(BindableObject view, Color value)
        {
            view.SetValue(BackgroundColorProperty, value);
        }
    }
}
