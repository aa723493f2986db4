/*
 * Builds the view for one catalog category: a grid holding a transparent, padding-free frame whose
 * only content is a label showing the item's Name. The label's font size, family and colour come
 * from a converter bound to the whole item. Data triggers on the item's IsSelected flag then
 * override those values. Resources are looked up first in the elements held in parentValues and
 * then in the application's resources, so parentValues must be set before LoadDataTemplate is
 * called.
 */
using System.Collections.Generic;
using DALDELIO.Infrastructure;
using DALDELIO.Localize;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DALDELIO.Area.Catalog.View
{
    public partial class CatalogView : BaseContentPage
    {
        private sealed partial class CategoryTemplate
        {
            /// <summary>
            /// FindResource searches these in array order, and the first match wins. Entries that
            /// are not a VisualElement are skipped.
            /// </summary>
            internal object[] parentValues;

            internal object LoadDataTemplate()
            {
                var grid = new Grid();

                var frame = new Frame
                {
                    Padding = new Thickness(0),
                    HasShadow = false,
                    BackgroundColor = Color.Transparent
                };

                var catLabel = new Label
                {
                    StyleId = "catLabel",
                    Margin = new Thickness(10, 0, 10, 0),
                    LineBreakMode = LineBreakMode.NoWrap,
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalTextAlignment = TextAlignment.Center
                };

                var fontSizeConverter = (IValueConverter)FindResource("catalogCategoryFontsConverter");
                // The path "." hands the whole category item to the converter, and the converter
                // parameter selects which value it returns. That is why one resource key serves
                // all three bindings.
                catLabel.SetBinding(Label.FontSizeProperty, new Binding(".", converter: fontSizeConverter, converterParameter: "FontSize"));

                var fontFamilyConverter = (IValueConverter)FindResource("catalogCategoryFontsConverter");
                catLabel.SetBinding(Label.FontFamilyProperty, new Binding(".", converter: fontFamilyConverter, converterParameter: "FontFamily"));

                var textColorConverter = (IValueConverter)FindResource("catalogCategoryFontsConverter");
                catLabel.SetBinding(Label.TextColorProperty, new Binding(".", converter: textColorConverter, converterParameter: "TextColor"));

                catLabel.SetBinding(Label.TextProperty, new Binding("Name"));

                // The triggers come in pairs for each property: the false trigger applies while
                // IsSelected is false and the true trigger while it is true. While a trigger's
                // condition holds, its setter overrides the converter-bound value. Both size
                // triggers set 15, so only family and colour differ between states.
                catLabel.Triggers.Add(CreateSelectionTrigger(catLabel, false, Label.FontSizeProperty, 15d));
                catLabel.Triggers.Add(CreateSelectionTrigger(catLabel, true, Label.FontSizeProperty, 15d));
                catLabel.Triggers.Add(CreateSelectionTrigger(catLabel, false, Label.FontFamilyProperty, "UbuntuRegularFontFamily"));
                catLabel.Triggers.Add(CreateSelectionTrigger(catLabel, true, Label.FontFamilyProperty, "UbuntuBoldFontFamily"));
                catLabel.Triggers.Add(CreateSelectionTrigger(catLabel, false, Label.TextColorProperty, FindResource("White")));
                catLabel.Triggers.Add(CreateSelectionTrigger(catLabel, true, Label.TextColorProperty, FindResource("Black")));

                frame.Content = catLabel;
                grid.Children.Add(frame);
                return grid;
            }

            private static DataTrigger CreateSelectionTrigger(Label label, bool isSelected, BindableProperty property, object value)
            {
                // The binding's source is the label itself, so the path reads IsSelected from
                // whatever item is currently the label's BindingContext.
                var trigger = new DataTrigger(typeof(Label))
                {
                    Binding = new Binding("BindingContext.IsSelected", source: label),
                    Value = isSelected
                };
                trigger.Setters.Add(new Setter { Property = property, Value = value });
                return trigger;
            }

            private object FindResource(string key)
            {
                foreach (var parent in parentValues)
                {
                    if (parent is VisualElement element && element.Resources.TryGetValue(key, out var value))
                        return value;
                }

                // Application resources are searched only after every parent misses. A key found
                // in neither place throws KeyNotFoundException instead of returning null.
                if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out var applicationValue))
                    return applicationValue;

                throw new KeyNotFoundException("StaticResource not found for key " + key);
            }
        }
    }
}
