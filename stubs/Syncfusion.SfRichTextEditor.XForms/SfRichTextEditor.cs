// Stand-in for Syncfusion.SfRichTextEditor.XForms, which NuGet does not serve here: an editor that
// holds its text (two-way) and draws nothing.
using Xamarin.Forms;

namespace Syncfusion.XForms.RichTextEditor
{
    public class SfRichTextEditor : View
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(SfRichTextEditor), null, BindingMode.TwoWay);
        public static readonly BindableProperty PlaceHolderProperty = BindableProperty.Create(nameof(PlaceHolder), typeof(string), typeof(SfRichTextEditor));
        public static readonly BindableProperty PlaceHolderFontColorProperty = BindableProperty.Create(nameof(PlaceHolderFontColor), typeof(Color), typeof(SfRichTextEditor), Color.Default);
        public static readonly BindableProperty PlaceHolderFontFamilyProperty = BindableProperty.Create(nameof(PlaceHolderFontFamily), typeof(string), typeof(SfRichTextEditor));
        public static readonly BindableProperty PlaceHolderFontSizeProperty = BindableProperty.Create(nameof(PlaceHolderFontSize), typeof(double), typeof(SfRichTextEditor), 14d);
        /// <summary>
        /// ShowToolbar is only held: no toolbar appears in this stub, unlike the real editor, which
        /// shows one when this is true.
        /// </summary>
        public static readonly BindableProperty ShowToolbarProperty = BindableProperty.Create(nameof(ShowToolbar), typeof(bool), typeof(SfRichTextEditor), true);
        public static readonly BindableProperty CursorPositionProperty = BindableProperty.Create(nameof(CursorPosition), typeof(int), typeof(SfRichTextEditor), 0);

        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        public string PlaceHolder { get => (string)GetValue(PlaceHolderProperty); set => SetValue(PlaceHolderProperty, value); }
        public Color PlaceHolderFontColor { get => (Color)GetValue(PlaceHolderFontColorProperty); set => SetValue(PlaceHolderFontColorProperty, value); }
        public string PlaceHolderFontFamily { get => (string)GetValue(PlaceHolderFontFamilyProperty); set => SetValue(PlaceHolderFontFamilyProperty, value); }
        public double PlaceHolderFontSize { get => (double)GetValue(PlaceHolderFontSizeProperty); set => SetValue(PlaceHolderFontSizeProperty, value); }
        public bool ShowToolbar { get => (bool)GetValue(ShowToolbarProperty); set => SetValue(ShowToolbarProperty, value); }
        public int CursorPosition { get => (int)GetValue(CursorPositionProperty); set => SetValue(CursorPositionProperty, value); }
    }
}
