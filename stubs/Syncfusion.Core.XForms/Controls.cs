// Stand-in for Syncfusion.Core.XForms (SfBorder, SfTextInputLayout, LabelStyle), which NuGet does
// not serve here. The controls draw nothing: they hold the values the app sets or binds, and keep
// their content in the element tree.
using Xamarin.Forms;

namespace Syncfusion.XForms.Border
{
    public class SfBorder : ContentView
    {
        public static readonly BindableProperty BorderColorProperty = BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(SfBorder), Color.Default);
        public static readonly BindableProperty CornerRadiusProperty = BindableProperty.Create(nameof(CornerRadius), typeof(Thickness), typeof(SfBorder), default(Thickness));

        public Color BorderColor { get => (Color)GetValue(BorderColorProperty); set => SetValue(BorderColorProperty, value); }
        public Thickness CornerRadius { get => (Thickness)GetValue(CornerRadiusProperty); set => SetValue(CornerRadiusProperty, value); }
    }
}

namespace Syncfusion.XForms.TextInputLayout
{
    public enum ContainerType { Filled, Outlined, None }

    public enum ViewPosition { Inside, Outside }

    public class LabelStyle
    {
        public double FontSize { get; set; }
        public string FontFamily { get; set; }
        public Color Color { get; set; }
    }

    /// <summary>A field: its InputView (and LeadingView) are its content.</summary>
    [ContentProperty(nameof(InputView))]
    public class SfTextInputLayout : ContentView
    {
        public static readonly BindableProperty InputViewProperty = BindableProperty.Create(nameof(InputView), typeof(View), typeof(SfTextInputLayout), null, propertyChanged: Arrange);
        public static readonly BindableProperty LeadingViewProperty = BindableProperty.Create(nameof(LeadingView), typeof(View), typeof(SfTextInputLayout), null, propertyChanged: Arrange);
        public static readonly BindableProperty HintProperty = BindableProperty.Create(nameof(Hint), typeof(string), typeof(SfTextInputLayout));
        public static readonly BindableProperty ContainerTypeProperty = BindableProperty.Create(nameof(ContainerType), typeof(ContainerType), typeof(SfTextInputLayout), ContainerType.Filled);
        public static readonly BindableProperty ContainerBackgroundColorProperty = BindableProperty.Create(nameof(ContainerBackgroundColor), typeof(Color), typeof(SfTextInputLayout), Color.Default);
        public static readonly BindableProperty ErrorColorProperty = BindableProperty.Create(nameof(ErrorColor), typeof(Color), typeof(SfTextInputLayout), Color.Default);
        public static readonly BindableProperty FocusedColorProperty = BindableProperty.Create(nameof(FocusedColor), typeof(Color), typeof(SfTextInputLayout), Color.Default);
        public static readonly BindableProperty UnfocusedColorProperty = BindableProperty.Create(nameof(UnfocusedColor), typeof(Color), typeof(SfTextInputLayout), Color.Default);
        public static readonly BindableProperty HintLabelStyleProperty = BindableProperty.Create(nameof(HintLabelStyle), typeof(LabelStyle), typeof(SfTextInputLayout));
        public static readonly BindableProperty ErrorLabelStyleProperty = BindableProperty.Create(nameof(ErrorLabelStyle), typeof(LabelStyle), typeof(SfTextInputLayout));
        public static readonly BindableProperty OutlineCornerRadiusProperty = BindableProperty.Create(nameof(OutlineCornerRadius), typeof(double), typeof(SfTextInputLayout), 0d);
        public static readonly BindableProperty IsHintAlwaysFloatedProperty = BindableProperty.Create(nameof(IsHintAlwaysFloated), typeof(bool), typeof(SfTextInputLayout), false);
        public static readonly BindableProperty ShowHintProperty = BindableProperty.Create(nameof(ShowHint), typeof(bool), typeof(SfTextInputLayout), true);
        public static readonly BindableProperty LeadingViewPositionProperty = BindableProperty.Create(nameof(LeadingViewPosition), typeof(ViewPosition), typeof(SfTextInputLayout), ViewPosition.Inside);
        public static readonly BindableProperty EnablePasswordVisibilityToggleProperty = BindableProperty.Create(nameof(EnablePasswordVisibilityToggle), typeof(bool), typeof(SfTextInputLayout), false);

        public View InputView { get => (View)GetValue(InputViewProperty); set => SetValue(InputViewProperty, value); }
        public View LeadingView { get => (View)GetValue(LeadingViewProperty); set => SetValue(LeadingViewProperty, value); }
        public string Hint { get => (string)GetValue(HintProperty); set => SetValue(HintProperty, value); }
        public ContainerType ContainerType { get => (ContainerType)GetValue(ContainerTypeProperty); set => SetValue(ContainerTypeProperty, value); }
        public Color ContainerBackgroundColor { get => (Color)GetValue(ContainerBackgroundColorProperty); set => SetValue(ContainerBackgroundColorProperty, value); }
        public Color ErrorColor { get => (Color)GetValue(ErrorColorProperty); set => SetValue(ErrorColorProperty, value); }
        public Color FocusedColor { get => (Color)GetValue(FocusedColorProperty); set => SetValue(FocusedColorProperty, value); }
        public Color UnfocusedColor { get => (Color)GetValue(UnfocusedColorProperty); set => SetValue(UnfocusedColorProperty, value); }
        public LabelStyle HintLabelStyle { get => (LabelStyle)GetValue(HintLabelStyleProperty); set => SetValue(HintLabelStyleProperty, value); }
        public LabelStyle ErrorLabelStyle { get => (LabelStyle)GetValue(ErrorLabelStyleProperty); set => SetValue(ErrorLabelStyleProperty, value); }
        public double OutlineCornerRadius { get => (double)GetValue(OutlineCornerRadiusProperty); set => SetValue(OutlineCornerRadiusProperty, value); }
        public bool IsHintAlwaysFloated { get => (bool)GetValue(IsHintAlwaysFloatedProperty); set => SetValue(IsHintAlwaysFloatedProperty, value); }
        public bool ShowHint { get => (bool)GetValue(ShowHintProperty); set => SetValue(ShowHintProperty, value); }
        public ViewPosition LeadingViewPosition { get => (ViewPosition)GetValue(LeadingViewPositionProperty); set => SetValue(LeadingViewPositionProperty, value); }
        public bool EnablePasswordVisibilityToggle { get => (bool)GetValue(EnablePasswordVisibilityToggleProperty); set => SetValue(EnablePasswordVisibilityToggleProperty, value); }

        /// <summary>
        /// Each change of InputView or LeadingView rebuilds the content as one horizontal row, with
        /// LeadingView first and InputView second. Hint, the error text, LeadingViewPosition and
        /// EnablePasswordVisibilityToggle play no part in it, so no hint label or toggle button
        /// appears. The real control draws a hint label around the input, and a visibility toggle
        /// when that option is on.
        /// </summary>
        static void Arrange(BindableObject bindable, object oldValue, object newValue)
        {
            var layout = (SfTextInputLayout)bindable;
            var row = new StackLayout { Orientation = StackOrientation.Horizontal };
            if (layout.LeadingView != null) row.Children.Add(layout.LeadingView);
            if (layout.InputView != null) row.Children.Add(layout.InputView);
            layout.Content = row;
        }
    }
}
