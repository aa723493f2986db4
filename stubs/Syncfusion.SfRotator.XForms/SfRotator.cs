// Stand-in for Syncfusion.SfRotator.XForms, which NuGet does not serve here. It draws nothing:
// the items are realised in the element tree, and a move to another item raises SelectionChanged
// with the new index.
using System;
using System.Collections;
using Xamarin.Forms;

namespace Syncfusion.SfRotator.XForms
{
    public class SelectedIndexChangedEventArgs : EventArgs
    {
        public object Index { get; set; }
    }

    public class SfRotator : ContentView
    {
        /// <summary>
        /// Every item is realised at once in a vertical stack, whereas the real rotator shows one
        /// item at a time and moves between them.
        /// </summary>
        readonly StackLayout items = new StackLayout();

        public SfRotator() { Content = items; }

        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(SfRotator), null, propertyChanged: (b, o, n) => BindableLayout.SetItemsSource(((SfRotator)b).items, (IEnumerable)n));
        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(SfRotator), null, propertyChanged: (b, o, n) => BindableLayout.SetItemTemplate(((SfRotator)b).items, (DataTemplate)n));
        public static readonly BindableProperty SelectedIndexProperty = BindableProperty.Create(nameof(SelectedIndex), typeof(int), typeof(SfRotator), 0, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((SfRotator)b).SelectionChanged?.Invoke(b, new SelectedIndexChangedEventArgs { Index = n }));

        public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public DataTemplate ItemTemplate { get => (DataTemplate)GetValue(ItemTemplateProperty); set => SetValue(ItemTemplateProperty, value); }
        public int SelectedIndex { get => (int)GetValue(SelectedIndexProperty); set => SetValue(SelectedIndexProperty, value); }

        public event EventHandler<SelectedIndexChangedEventArgs> SelectionChanged;
    }
}
