// Stand-in for Syncfusion.Buttons.XForms (SfButton, SfChip, SfChipGroup, SfSegmentItem), which
// NuGet does not serve here. Nothing is drawn: a chip group realises its chips in the element
// tree, and a choice raises SelectionChanged as the app reads it.
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace Syncfusion.XForms.Buttons
{
    /// <summary>
    /// This stub draws nothing: Text, TextColor, BorderColor, FontSize, FontFamily and BorderWidth
    /// are only stored, unlike Syncfusion, whose SfButton renders them on screen.
    /// </summary>
    public class SfButton : ContentView
    {
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(SfButton));
        public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(SfButton));
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(SfButton));
        public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(SfButton), Color.Default);
        public static readonly BindableProperty BorderColorProperty = BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(SfButton), Color.Default);
        public static readonly BindableProperty FontSizeProperty = BindableProperty.Create(nameof(FontSize), typeof(double), typeof(SfButton), 14d);
        public static readonly BindableProperty FontFamilyProperty = BindableProperty.Create(nameof(FontFamily), typeof(string), typeof(SfButton));
        public static readonly BindableProperty BorderWidthProperty = BindableProperty.Create(nameof(BorderWidth), typeof(double), typeof(SfButton), 0d);

        public ICommand Command { get => (ICommand)GetValue(CommandProperty); set => SetValue(CommandProperty, value); }
        public object CommandParameter { get => GetValue(CommandParameterProperty); set => SetValue(CommandParameterProperty, value); }
        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        public Color TextColor { get => (Color)GetValue(TextColorProperty); set => SetValue(TextColorProperty, value); }
        public Color BorderColor { get => (Color)GetValue(BorderColorProperty); set => SetValue(BorderColorProperty, value); }
        public double FontSize { get => (double)GetValue(FontSizeProperty); set => SetValue(FontSizeProperty, value); }
        public string FontFamily { get => (string)GetValue(FontFamilyProperty); set => SetValue(FontFamilyProperty, value); }
        public double BorderWidth { get => (double)GetValue(BorderWidthProperty); set => SetValue(BorderWidthProperty, value); }

        /// <summary>What a tap on the button does.</summary>
        public void SendClicked()
        {
            if (Command != null && Command.CanExecute(CommandParameter))
                Command.Execute(CommandParameter);
        }
    }

    public class SfChip : SfButton
    {
        public static readonly BindableProperty IsCheckedProperty = BindableProperty.Create(nameof(IsChecked), typeof(bool), typeof(SfChip), false, BindingMode.TwoWay);
        public static readonly BindableProperty IsCheckableProperty = BindableProperty.Create(nameof(IsCheckable), typeof(bool), typeof(SfChip), false);
        public static readonly BindableProperty ShowCloseButtonProperty = BindableProperty.Create(nameof(ShowCloseButton), typeof(bool), typeof(SfChip), false);
        public static readonly BindableProperty CornerRadiusProperty = BindableProperty.Create(nameof(CornerRadius), typeof(Thickness), typeof(SfChip), default(Thickness));
        public static readonly BindableProperty PressedBackgroundColorProperty = BindableProperty.Create(nameof(PressedBackgroundColor), typeof(Color), typeof(SfChip), Color.Default);

        public bool IsChecked { get => (bool)GetValue(IsCheckedProperty); set => SetValue(IsCheckedProperty, value); }
        public bool IsCheckable { get => (bool)GetValue(IsCheckableProperty); set => SetValue(IsCheckableProperty, value); }
        public bool ShowCloseButton { get => (bool)GetValue(ShowCloseButtonProperty); set => SetValue(ShowCloseButtonProperty, value); }
        public Thickness CornerRadius { get => (Thickness)GetValue(CornerRadiusProperty); set => SetValue(CornerRadiusProperty, value); }
        public Color PressedBackgroundColor { get => (Color)GetValue(PressedBackgroundColorProperty); set => SetValue(PressedBackgroundColorProperty, value); }

        /// <summary>A tap checks or unchecks a checkable chip.</summary>
        public void Tap()
        {
            if (IsCheckable) IsChecked = !IsChecked;
            SendClicked();
        }
    }

    public enum SfChipsType { Input, Choice, Filter, Action }

    /// <summary>
    /// Type is stored but changes nothing in this stub, and tapping a chip never sets SelectedItem,
    /// unlike Syncfusion, where a Choice group selects the tapped chip itself.
    /// </summary>
    public class SfChipGroup : ContentView
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(System.Collections.IEnumerable), typeof(SfChipGroup), null, propertyChanged: Arrange);
        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(SfChipGroup), null, propertyChanged: Arrange);
        public static readonly BindableProperty ChipLayoutProperty = BindableProperty.Create(nameof(ChipLayout), typeof(Layout<View>), typeof(SfChipGroup), null, propertyChanged: Arrange);
        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(SfChipGroup), null, BindingMode.TwoWay, propertyChanged: Selected);
        public static readonly BindableProperty TypeProperty = BindableProperty.Create(nameof(Type), typeof(SfChipsType), typeof(SfChipGroup), SfChipsType.Input);
        /// <summary>
        /// The chip colours are kept but applied to no chip in this stub, unlike Syncfusion, which
        /// paints the chips and the selected chip with them.
        /// </summary>
        public static readonly BindableProperty ChipBackgroundColorProperty = BindableProperty.Create(nameof(ChipBackgroundColor), typeof(Color), typeof(SfChipGroup), Color.Default);
        public static readonly BindableProperty SelectedChipBackgroundColorProperty = BindableProperty.Create(nameof(SelectedChipBackgroundColor), typeof(Color), typeof(SfChipGroup), Color.Default);
        public static readonly BindableProperty SelectedChipTextColorProperty = BindableProperty.Create(nameof(SelectedChipTextColor), typeof(Color), typeof(SfChipGroup), Color.Default);

        public System.Collections.IEnumerable ItemsSource { get => (System.Collections.IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public DataTemplate ItemTemplate { get => (DataTemplate)GetValue(ItemTemplateProperty); set => SetValue(ItemTemplateProperty, value); }
        public Layout<View> ChipLayout { get => (Layout<View>)GetValue(ChipLayoutProperty); set => SetValue(ChipLayoutProperty, value); }
        public object SelectedItem { get => GetValue(SelectedItemProperty); set => SetValue(SelectedItemProperty, value); }
        public SfChipsType Type { get => (SfChipsType)GetValue(TypeProperty); set => SetValue(TypeProperty, value); }
        public Color ChipBackgroundColor { get => (Color)GetValue(ChipBackgroundColorProperty); set => SetValue(ChipBackgroundColorProperty, value); }
        public Color SelectedChipBackgroundColor { get => (Color)GetValue(SelectedChipBackgroundColorProperty); set => SetValue(SelectedChipBackgroundColorProperty, value); }
        public Color SelectedChipTextColor { get => (Color)GetValue(SelectedChipTextColorProperty); set => SetValue(SelectedChipTextColorProperty, value); }

        public event EventHandler<Syncfusion.Buttons.XForms.SfChip.SelectionChangedEventArgs> SelectionChanged;

        static void Arrange(BindableObject bindable, object oldValue, object newValue)
        {
            var group = (SfChipGroup)bindable;
            var layout = group.ChipLayout ?? new StackLayout();
            BindableLayout.SetItemTemplate(layout, group.ItemTemplate);
            BindableLayout.SetItemsSource(layout, group.ItemsSource);
            if (group.Content != layout) group.Content = layout;
        }

        static void Selected(BindableObject bindable, object oldValue, object newValue)
        {
            var group = (SfChipGroup)bindable;
            group.SelectionChanged?.Invoke(group, new Syncfusion.Buttons.XForms.SfChip.SelectionChangedEventArgs { AddedItem = newValue, RemovedItem = oldValue });
        }
    }

    public class SfSegmentItem
    {
        public double FontSize { get; set; }
        public string FontFamily { get; set; }
        public Color FontColor { get; set; }
    }
}

namespace Syncfusion.Buttons.XForms.SfChip
{
    public class SelectionChangedEventArgs : EventArgs
    {
        public object AddedItem { get; set; }
        public object RemovedItem { get; set; }
    }
}
