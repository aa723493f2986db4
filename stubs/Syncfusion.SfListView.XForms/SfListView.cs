// Stand-in for Syncfusion.SfListView.XForms, which NuGet does not serve here. Nothing is drawn:
// the list realises one view per item in the element tree (BindableLayout), and a tap on an item
// raises ItemTapped, TapCommand, the selection change and SelectionChangedCommand with the same
// event args as the real list.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Input;
using Xamarin.Forms;

namespace Syncfusion.ListView.XForms
{
    public enum AutoFitMode { None, Height, DynamicHeight }
    public enum Orientation { Vertical, Horizontal }
    public enum SelectionMode { None, Single, SingleDeselect, Multiple }
    public enum LoadMoreOption { None, Auto, AutoOnScroll, Manual }

    public class ItemTappedEventArgs : EventArgs
    {
        public object ItemData { get; set; }
    }

    public class ItemSelectionChangedEventArgs : EventArgs
    {
        public IList<object> AddedItems { get; set; } = new List<object>();
        public IList<object> RemovedItems { get; set; } = new List<object>();
    }

    public class SfListView : ContentView
    {
        /// <summary>
        /// Items always stack vertically in this one layout. Orientation, ItemSpacing, AutoFitMode
        /// and the other look settings are held but never applied, and nothing ever runs
        /// LoadMoreCommand. The real list lays out, spaces and loads more items by these settings.
        /// </summary>
        readonly StackLayout items = new StackLayout();

        public SfListView() { Content = items; }

        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(SfListView), null, propertyChanged: (b, o, n) => BindableLayout.SetItemsSource(((SfListView)b).items, (IEnumerable)n));
        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(SfListView), null, propertyChanged: (b, o, n) => BindableLayout.SetItemTemplate(((SfListView)b).items, (DataTemplate)n));
        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(SfListView), null, BindingMode.TwoWay);
        public static readonly BindableProperty SelectionModeProperty = BindableProperty.Create(nameof(SelectionMode), typeof(SelectionMode), typeof(SfListView), SelectionMode.Single);
        public static readonly BindableProperty SelectionChangedCommandProperty = BindableProperty.Create(nameof(SelectionChangedCommand), typeof(ICommand), typeof(SfListView));
        public static readonly BindableProperty TapCommandProperty = BindableProperty.Create(nameof(TapCommand), typeof(ICommand), typeof(SfListView));
        public static readonly BindableProperty LoadMoreCommandProperty = BindableProperty.Create(nameof(LoadMoreCommand), typeof(ICommand), typeof(SfListView));
        public static readonly BindableProperty LoadMoreOptionProperty = BindableProperty.Create(nameof(LoadMoreOption), typeof(LoadMoreOption), typeof(SfListView), LoadMoreOption.None);
        public static readonly BindableProperty AutoFitModeProperty = BindableProperty.Create(nameof(AutoFitMode), typeof(AutoFitMode), typeof(SfListView), AutoFitMode.None);
        public static readonly BindableProperty OrientationProperty = BindableProperty.Create(nameof(Orientation), typeof(Orientation), typeof(SfListView), Orientation.Vertical);
        public static readonly BindableProperty ItemSpacingProperty = BindableProperty.Create(nameof(ItemSpacing), typeof(Thickness), typeof(SfListView), default(Thickness));
        public static readonly BindableProperty SelectionBackgroundColorProperty = BindableProperty.Create(nameof(SelectionBackgroundColor), typeof(Color), typeof(SfListView), Color.Default);
        public static readonly BindableProperty IsScrollBarVisibleProperty = BindableProperty.Create(nameof(IsScrollBarVisible), typeof(bool), typeof(SfListView), true);
        public static readonly BindableProperty AllowSwipingProperty = BindableProperty.Create(nameof(AllowSwiping), typeof(bool), typeof(SfListView), false);

        public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public DataTemplate ItemTemplate { get => (DataTemplate)GetValue(ItemTemplateProperty); set => SetValue(ItemTemplateProperty, value); }
        public object SelectedItem { get => GetValue(SelectedItemProperty); set => SetValue(SelectedItemProperty, value); }
        public SelectionMode SelectionMode { get => (SelectionMode)GetValue(SelectionModeProperty); set => SetValue(SelectionModeProperty, value); }
        public ICommand SelectionChangedCommand { get => (ICommand)GetValue(SelectionChangedCommandProperty); set => SetValue(SelectionChangedCommandProperty, value); }
        public ICommand TapCommand { get => (ICommand)GetValue(TapCommandProperty); set => SetValue(TapCommandProperty, value); }
        public ICommand LoadMoreCommand { get => (ICommand)GetValue(LoadMoreCommandProperty); set => SetValue(LoadMoreCommandProperty, value); }
        public LoadMoreOption LoadMoreOption { get => (LoadMoreOption)GetValue(LoadMoreOptionProperty); set => SetValue(LoadMoreOptionProperty, value); }
        public AutoFitMode AutoFitMode { get => (AutoFitMode)GetValue(AutoFitModeProperty); set => SetValue(AutoFitModeProperty, value); }
        public Orientation Orientation { get => (Orientation)GetValue(OrientationProperty); set => SetValue(OrientationProperty, value); }
        public Thickness ItemSpacing { get => (Thickness)GetValue(ItemSpacingProperty); set => SetValue(ItemSpacingProperty, value); }
        public Color SelectionBackgroundColor { get => (Color)GetValue(SelectionBackgroundColorProperty); set => SetValue(SelectionBackgroundColorProperty, value); }
        public bool IsScrollBarVisible { get => (bool)GetValue(IsScrollBarVisibleProperty); set => SetValue(IsScrollBarVisibleProperty, value); }
        public bool AllowSwiping { get => (bool)GetValue(AllowSwipingProperty); set => SetValue(AllowSwipingProperty, value); }

        public event EventHandler<ItemTappedEventArgs> ItemTapped;
        public event EventHandler<ItemSelectionChangedEventArgs> SelectionChanged;

        /// <summary>What a tap on an item does: ItemTapped and TapCommand, then the selection.</summary>
        public void TapItem(object item)
        {
            var tapped = new ItemTappedEventArgs { ItemData = item };
            ItemTapped?.Invoke(this, tapped);
            if (TapCommand != null && TapCommand.CanExecute(tapped)) TapCommand.Execute(tapped);
            // Tapping the item that is already selected changes nothing, in SingleDeselect and
            // Multiple modes too, where the real list deselects it. In Multiple mode, SelectedItem
            // keeps only the last tapped item and nothing goes into RemovedItems.
            if (SelectionMode == SelectionMode.None || Equals(SelectedItem, item)) return;
            var changed = new ItemSelectionChangedEventArgs();
            if (SelectedItem != null && SelectionMode != SelectionMode.Multiple) changed.RemovedItems.Add(SelectedItem);
            changed.AddedItems.Add(item);
            SelectedItem = item;
            SelectionChanged?.Invoke(this, changed);
            if (SelectionChangedCommand != null && SelectionChangedCommand.CanExecute(changed)) SelectionChangedCommand.Execute(changed);
        }
    }
}
