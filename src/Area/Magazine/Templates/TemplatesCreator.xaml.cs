/*
 * Builds a magazine page from a template's component list each time the bindable TemplateModel is
 * set to a non-null value. The property-changed callback passes the new value to
 * SetProductPropertyChanged. That method clears this grid, builds a fresh MagazineTemplateGrid and
 * adds it as the child. The components are walked twice in Position order: the first pass adds one
 * row per component, and the second creates a view for each component type and places it in the
 * matching row. Top spacing between blocks depends on a flag that records whether a visible
 * non-title block has been placed yet. Product blocks also receive the wish list read from
 * preferences and the template's two commands.
 */
using DALDELIO.Area.Magazine.Templates.TemplateComponents;
using DALDELIO.Controls;
using DALDELIO.Extensions;
using DALDELIO.Model.Catalog;
using DALDELIO.Model.Magazine;
using DALDELIO.Model.ShoppingCart;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DALDELIO.Area.Magazine.Templates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplatesCreator : Grid
    {
        /// <summary>
        /// The default is null, and the callback ignores null, so nothing is built until a real
        /// template is assigned.
        /// </summary>
        public static readonly BindableProperty TemplateModelProperty =
            BindableProperty.Create(nameof(TemplateModel), typeof(TemplatesDto), typeof(TemplatesCreator), default(TemplatesDto), propertyChanged: ProductPropertyChanged);

        public TemplatesDto TemplateModel
        {
            get => (TemplatesDto)GetValue(TemplateModelProperty);
            set => SetValue(TemplateModelProperty, value);
        }

        /// <summary>
        /// A null new value is skipped, so clearing the property leaves the last built layout on
        /// screen instead of emptying it.
        /// </summary>
        private static void ProductPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (newValue != null)
            {
                ((TemplatesCreator)bindable).SetProductPropertyChanged((TemplatesDto)newValue);
            }
        }

        /// <summary>
        /// Rebuilds the whole layout from scratch on every call, with no reuse of earlier views.
        /// Components must not be null, because OrderBy throws on a null source.
        /// </summary>
        private void SetProductPropertyChanged(TemplatesDto newValue)
        {
            this.Children.Clear();
            // The wish list is read once per rebuild, and this single value is shared by every
            // ProductModel created below.
            ShoppingCartOutputDto shoppingCart = PreferencesExtension.GetWishList();
            var containerTemplate = new MagazineTemplateGrid();
            // Row heights are added in Position order, the order the second pass fills the rows
            // in, so row k's height comes from the component placed in it. Titles always get a
            // fixed 88-unit row, even when hidden. Other hidden components get a zero-height row,
            // so they keep their row slot but take no space.
            foreach (var item in newValue.Components.OrderBy(o => o.Position))
            {
                if (item.ComponentIdEnum == ComponentEnum.Title)
                {
                    containerTemplate.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(88) });
                    continue;
                }

                if (item.IsComponentVisible)
                {
                    containerTemplate.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Auto });
                }
                else
                {
                    containerTemplate.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(0) });
                }
            }

            // i is the row index for the second pass. firstVisible stays true until the first
            // visible non-title component has been placed. It drives the special styling of that
            // first block.
            int i = 0;
            bool firstVisible = true;
            foreach (var item in newValue.Components.OrderBy(o => o.Position))
            {
                // Titles never change firstVisible and never get the 20-unit spacing. A title at
                // the top therefore leaves the next visible block treated as first.
                if (item.ComponentIdEnum == ComponentEnum.Title)
                {
                    var componentTemplate = new TitleComponent();
                    // A null or empty Value becomes an empty string, so the component never
                    // receives null. The same pattern is used for Text and ImageURI in the
                    // branches below.
                    componentTemplate.Title = string.IsNullOrEmpty(item.Value) ? "" : item.Value;
                    // Children.Add(view, column, row) puts the block in column 0 of row i, the row
                    // whose height the first pass set from this same component.
                    containerTemplate.Children.Add(componentTemplate, 0, i);
                }
                else if (item.ComponentIdEnum == ComponentEnum.SimpleText)
                {
                    var componentTemplate = new SimpleTextComponents();
                    componentTemplate.Text = string.IsNullOrEmpty(item.Value) ? "" : item.Value;
                    // The 20-unit top gap needs three things: Position above 2, the block visible,
                    // and an earlier visible non-title block already placed. For example, with
                    // visible SimpleText blocks at Positions 1, 2 and 3, the first gets no gap
                    // because the flag is still true. The second gets none because 2 is not above
                    // 2. Only the third gets the gap.
                    if (item.Position > 2 && item.IsComponentVisible && firstVisible == false)
                    {
                        componentTemplate.Margin = new Thickness(0, 20, 0, 0);
                    }

                    // A hidden block leaves the flag unchanged, so the next visible block is still
                    // handled as the first one.
                    if (item.IsComponentVisible)
                    {
                        firstVisible = false;
                    }

                    containerTemplate.Children.Add(componentTemplate, 0, i);
                }
                else if (item.ComponentIdEnum == ComponentEnum.SimpleImage)
                {
                    var componentTemplate = new SimpleImageComponent();
                    componentTemplate.ImageURI = string.IsNullOrEmpty(item.ImageUrl) ? "" : item.ImageUrl;
                    // The brush background depends only on the flag, not on this image's
                    // visibility. A hidden image that comes before the first visible block also
                    // gets it.
                    if (firstVisible)
                    {
                        componentTemplate.SetBrushBackground = true;
                    }

                    if (item.Position > 2 && item.IsComponentVisible && firstVisible == false)
                    {
                        componentTemplate.Margin = new Thickness(0, 20, 0, 0);
                    }

                    // The first visible image is pulled up by one unit. This replaces any 20-unit
                    // gap, although both conditions cannot hold at once. Moving the firstVisible
                    // update above this check would stop the pull-up from ever applying.
                    if (firstVisible && item.IsComponentVisible)
                    {
                        componentTemplate.Margin = new Thickness(0, -1, 0, 0);
                    }

                    if (item.IsComponentVisible)
                    {
                        firstVisible = false;
                    }

                    containerTemplate.Children.Add(componentTemplate, 0, i);
                }
                else if (item.ComponentIdEnum == ComponentEnum.Product)
                {
                    // The product DTO is filled from the component by CopyProperties. Id and both
                    // image URLs are then set explicitly from the component's Product-prefixed
                    // fields.
                    var product = new ProductDto();
                    item.CopyProperties(product);
                    product.Id = item.ProductId;
                    product.ImageUrl = item.ProductImageUrl;
                    product.ThumbImageUrl = item.ProductThumbImageUrl;
                    // Each ProductModel is built with the wish list read at the start, so every
                    // product on the page works from the same snapshot.
                    ProductModel productToView = new ProductModel(product, shoppingCart);
                    var componentTemplate = new ProductComponent();
                    componentTemplate.Product = productToView;
                    // The commands come from the template rather than the component, so every
                    // product block on the page shares the same two command instances.
                    componentTemplate.MoveToWishListCommand = newValue.MoveToWishListCommand;
                    componentTemplate.QuantityChangeCommand = newValue.QuantityChangeCommand;

                    // Product blocks get no margin change at any position. A visible product still
                    // clears the flag, so the blocks after it can get the 20-unit gap.
                    if (item.IsComponentVisible)
                    {
                        firstVisible = false;
                    }

                    containerTemplate.Children.Add(componentTemplate, 0, i);
                }
                else if (item.ComponentIdEnum == ComponentEnum.ImageText1)
                {
                    var componentTemplate = new ImageText1Component();
                    componentTemplate.Text = string.IsNullOrEmpty(item.Value) ? "" : item.Value;
                    componentTemplate.ImageURI = string.IsNullOrEmpty(item.ImageUrl) ? "" : item.ImageUrl;
                    // The text background is fixed here. ImageText4 below uses a different fixed
                    // colour, and ImageText5 sets none.
                    componentTemplate.TextBackgroundColor = "#cde3a1";
                    if (item.Position > 2 && item.IsComponentVisible && firstVisible == false)
                    {
                        componentTemplate.Margin = new Thickness(0, 20, 0, 0);
                    }

                    if (item.IsComponentVisible)
                    {
                        firstVisible = false;
                    }

                    containerTemplate.Children.Add(componentTemplate, 0, i);
                }
                else if (item.ComponentIdEnum == ComponentEnum.ImageText2)
                {
                    // This branch and the ImageText3 branch set no Text or ImageURI from the item.
                    // They only apply the spacing rule and place the view.
                    var componentTemplate = new ImageText2Component();
                    if (item.Position > 2 && item.IsComponentVisible && firstVisible == false)
                    {
                        componentTemplate.Margin = new Thickness(0, 20, 0, 0);
                    }

                    if (item.IsComponentVisible)
                    {
                        firstVisible = false;
                    }

                    containerTemplate.Children.Add(componentTemplate, 0, i);
                }
                else if (item.ComponentIdEnum == ComponentEnum.ImageText3)
                {
                    var componentTemplate = new ImageText3Component();
                    if (item.Position > 2 && item.IsComponentVisible && firstVisible == false)
                    {
                        componentTemplate.Margin = new Thickness(0, 20, 0, 0);
                    }

                    if (item.IsComponentVisible)
                    {
                        firstVisible = false;
                    }

                    containerTemplate.Children.Add(componentTemplate, 0, i);
                }
                else if (item.ComponentIdEnum == ComponentEnum.TextLines1)
                {
                    var componentTemplate = new TextLines1Component();
                    componentTemplate.Text = string.IsNullOrEmpty(item.Value) ? "" : item.Value;
                    if (item.Position > 2 && item.IsComponentVisible && firstVisible == false)
                    {
                        componentTemplate.Margin = new Thickness(0, 20, 0, 0);
                    }

                    if (item.IsComponentVisible)
                    {
                        firstVisible = false;
                    }

                    containerTemplate.Children.Add(componentTemplate, 0, i);
                }
                else if (item.ComponentIdEnum == ComponentEnum.TextLines2)
                {
                    var componentTemplate = new TextLines2Component();
                    componentTemplate.Text = string.IsNullOrEmpty(item.Value) ? "" : item.Value;
                    if (item.Position > 2 && item.IsComponentVisible && firstVisible == false)
                    {
                        componentTemplate.Margin = new Thickness(0, 20, 0, 0);
                    }

                    if (item.IsComponentVisible)
                    {
                        firstVisible = false;
                    }

                    containerTemplate.Children.Add(componentTemplate, 0, i);
                }
                else if (item.ComponentIdEnum == ComponentEnum.TextLines3)
                {
                    var componentTemplate = new TextLines3Component();
                    componentTemplate.Text = string.IsNullOrEmpty(item.Value) ? "" : item.Value;
                    if (item.Position > 2 && item.IsComponentVisible && firstVisible == false)
                    {
                        componentTemplate.Margin = new Thickness(0, 20, 0, 0);
                    }

                    if (item.IsComponentVisible)
                    {
                        firstVisible = false;
                    }

                    containerTemplate.Children.Add(componentTemplate, 0, i);
                }
                else if (item.ComponentIdEnum == ComponentEnum.TextBrackets)
                {
                    var componentTemplate = new TextBracketsComponent();
                    componentTemplate.Text = string.IsNullOrEmpty(item.Value) ? "" : item.Value;
                    if (item.Position > 2 && item.IsComponentVisible && firstVisible == false)
                    {
                        componentTemplate.Margin = new Thickness(0, 20, 0, 0);
                    }

                    if (item.IsComponentVisible)
                    {
                        firstVisible = false;
                    }

                    containerTemplate.Children.Add(componentTemplate, 0, i);
                }
                else if (item.ComponentIdEnum == ComponentEnum.ImageText4)
                {
                    var componentTemplate = new ImageText4Component();
                    componentTemplate.Text = string.IsNullOrEmpty(item.Value) ? "" : item.Value;
                    componentTemplate.ImageURI = string.IsNullOrEmpty(item.ImageUrl) ? "" : item.ImageUrl;

                    componentTemplate.TextBackgroundColor = "#ffffff";
                    if (item.Position > 2 && item.IsComponentVisible && firstVisible == false)
                    {
                        componentTemplate.Margin = new Thickness(0, 20, 0, 0);
                    }

                    if (item.IsComponentVisible)
                    {
                        firstVisible = false;
                    }

                    containerTemplate.Children.Add(componentTemplate, 0, i);
                }
                else if (item.ComponentIdEnum == ComponentEnum.ImageText5)
                {
                    var componentTemplate = new ImageText5Component();
                    componentTemplate.Text = string.IsNullOrEmpty(item.Value) ? "" : item.Value;
                    componentTemplate.ImageURI = string.IsNullOrEmpty(item.ImageUrl) ? "" : item.ImageUrl;
                    if (item.Position > 2 && item.IsComponentVisible && firstVisible == false)
                    {
                        componentTemplate.Margin = new Thickness(0, 20, 0, 0);
                    }

                    if (item.IsComponentVisible)
                    {
                        firstVisible = false;
                    }

                    containerTemplate.Children.Add(componentTemplate, 0, i);
                }

                // i advances for every component, including one whose type no branch matches. Such
                // a component leaves its row empty, and later components still land in the rows
                // the first pass sized for them.
                i++;
            }

            // The container is attached only after all rows and children are in place, so it
            // appears on screen fully built.
            this.Children.Add(containerTemplate);
        }

        public TemplatesCreator()
        {
            // Any children declared in XAML are removed by the first rebuild, because that rebuild
            // clears Children before adding the new grid.
            InitializeComponent();
        }
    }
}
