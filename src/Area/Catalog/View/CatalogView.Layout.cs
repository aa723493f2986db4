/*
 * Builds the catalog page in code: a back bar, a tappable search box, category and subcategory
 * strips, and a product list.
 */
using DALDELIO.Area.Catalog.ViewModel;
using DALDELIO.Controls;
using DALDELIO.Infrastructure;
using DALDELIO.Localize;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Syncfusion.ListView.XForms;
using Syncfusion.XForms.Border;

namespace DALDELIO.Area.Catalog.View
{
    public partial class CatalogView : BaseContentPage
    {
        /// <summary>
        /// Bindings here use BindingContext property names, but the search tap reads BindingContext
        /// through the page itself.
        /// </summary>
        private void InitializeComponent()
        {
            T Resource<T>(string key) => (T)Application.Current.Resources[key];
            string Translate(string text) => (string)((IMarkupExtension)new TranslateExtension { Text = text }).ProvideValue(null);

            var rootGrid = new Grid
            {
                ColumnDefinitions = (ColumnDefinitionCollection)new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString("*"),
                RowDefinitions = (RowDefinitionCollection)new RowDefinitionCollectionTypeConverter().ConvertFromInvariantString("50,45,10*"),
                Padding = new Thickness(0)
            };

            var navigationBar = new NavigationBar
            {
                BackgroundColor = Resource<Color>("White"),
                CenterLabel = Translate("Categories"),
                CenterLabelTextColor = Resource<Color>("BaseFontColor"),
                LeftButtonImage = Resource<string>("BackButtonGreen")
            };
            Grid.SetRow(navigationBar, 0);
            Grid.SetColumn(navigationBar, 0);
            navigationBar.SetBinding(NavigationBar.LeftButtonCommandProperty, new Binding("BackButtonCommand"));
            rootGrid.Children.Add(navigationBar);

            var searchFrame = new Frame
            {
                Padding = new Thickness(0),
                Margin = new Thickness(16, 0, 16, 0),
                HasShadow = false,
                CornerRadius = 20f,
                BorderColor = Resource<Color>("LightGrey"),
                BackgroundColor = Color.Transparent
            };
            Grid.SetRow(searchFrame, 1);
            Grid.SetColumn(searchFrame, 0);

            var searchTap = new TapGestureRecognizer();
            searchTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.SearchProductCommand", source: this));
            searchFrame.GestureRecognizers.Add(searchTap);

            var searchGrid = new Grid
            {
                Padding = new Thickness(0),
                Margin = new Thickness(10, 0, 0, 0),
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                RowDefinitions = (RowDefinitionCollection)new RowDefinitionCollectionTypeConverter().ConvertFromInvariantString("29"),
                ColumnDefinitions = (ColumnDefinitionCollection)new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString("27,*")
            };

            var searchIcon = new Image
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(0)
            };
            Grid.SetRow(searchIcon, 0);
            Grid.SetColumn(searchIcon, 0);
            searchIcon.SetBinding(Image.SourceProperty, new Binding(".",
                converter: Resource<IValueConverter>("imagetoImageSource"),
                converterParameter: Resource<object>("Search")));
            searchGrid.Children.Add(searchIcon);

            var searchLabel = new Label
            {
                Margin = new Thickness(0),
                VerticalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Start,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                TextColor = Color.FromRgb(195, 195, 193),
                Text = Translate("IAmSearchingFor")
            };
            Grid.SetRow(searchLabel, 0);
            Grid.SetColumn(searchLabel, 1);
            searchGrid.Children.Add(searchLabel);

            searchFrame.Content = searchGrid;
            rootGrid.Children.Add(searchFrame);

            var contentGrid = new Grid
            {
                Margin = new Thickness(0, 0, 0, 0),
                Padding = new Thickness(0),
                BackgroundColor = Resource<Color>("White"),
                ColumnDefinitions = (ColumnDefinitionCollection)new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString("*"),
                RowDefinitions = (RowDefinitionCollection)new RowDefinitionCollectionTypeConverter().ConvertFromInvariantString("Auto,Auto,9*")
            };
            Grid.SetRow(contentGrid, 2);
            Grid.SetColumn(contentGrid, 0);

            var categoriesList = new SfListView
            {
                Margin = new Thickness(0),
                ItemSpacing = new Thickness(2),
                AutoFitMode = AutoFitMode.Height,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                BackgroundColor = Resource<Color>("MoreLightGrey"),
                SelectionBackgroundColor = Color.Transparent,
                IsScrollBarVisible = false,
                Orientation = Orientation.Horizontal,
                HeightRequest = 47d
            };
            Grid.SetRow(categoriesList, 0);
            Grid.SetColumn(categoriesList, 0);
            categoriesList.SetValue(Xamarin.Forms.Layout.PaddingProperty, new Thickness(0));
            categoriesList.SetBinding(SfListView.SelectionChangedCommandProperty, new Binding("CategoriesSelectionChangedCommand"));
            categoriesList.SelectionChanged += Categories_SelectionChanged;
            categoriesList.SetBinding(SfListView.SelectedItemProperty, new Binding("SelectedCategories", BindingMode.TwoWay));
            categoriesList.SetBinding(SfListView.ItemsSourceProperty, new Binding("ListCategories", BindingMode.TwoWay));
            categoriesList.Background = new BasicLinearGradientBrush();
            categoriesList.ItemTemplate = new DataTemplate(new CategoryTemplate { parentValues = new object[] { this } }.LoadDataTemplate);
            contentGrid.Children.Add(categoriesList);

            var subCategoriesList = new SfListView
            {
                Margin = new Thickness(0),
                ItemSpacing = new Thickness(2),
                AutoFitMode = AutoFitMode.Height,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                BackgroundColor = Color.Transparent,
                SelectionBackgroundColor = Color.Transparent,
                IsScrollBarVisible = false,
                Orientation = Orientation.Horizontal,
                HeightRequest = 47d
            };
            Grid.SetRow(subCategoriesList, 1);
            Grid.SetColumn(subCategoriesList, 0);
            subCategoriesList.SetValue(Xamarin.Forms.Layout.PaddingProperty, new Thickness(0));
            subCategoriesList.SelectionChanged += SubCategories_SelectionChanged;
            subCategoriesList.SetBinding(SfListView.SelectionChangedCommandProperty, new Binding("SubCategoriesSelectionChangedCommand"));
            subCategoriesList.SetBinding(SfListView.SelectedItemProperty, new Binding("SelectedSubCategories", BindingMode.TwoWay));
            subCategoriesList.SetBinding(SfListView.ItemsSourceProperty, new Binding("ListSubCategories", BindingMode.TwoWay));
            subCategoriesList.ItemTemplate = LoadDataTemplate();
            contentGrid.Children.Add(subCategoriesList);

            var productsBorder = new SfBorder
            {
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill,
                BackgroundColor = Resource<Color>("MoreLightGrey"),
                BorderColor = Color.Transparent,
                Padding = new Thickness(0),
                Margin = new Thickness(0),
                CornerRadius = new Thickness(25, 25, 0, 0)
            };
            Grid.SetRow(productsBorder, 2);
            Grid.SetColumn(productsBorder, 0);

            var productsList = new SfListView
            {
                Margin = new Thickness(16, 16, 16, 0),
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                ItemSpacing = new Thickness(5),
                BackgroundColor = Resource<Color>("MoreLightGrey"),
                AllowSwiping = true,
                AutoFitMode = AutoFitMode.Height,
                SelectionBackgroundColor = Color.Transparent
            };
            productsList.SetValue(Xamarin.Forms.Layout.PaddingProperty, new Thickness(0));
            productsList.SetBinding(SfListView.ItemsSourceProperty, new Binding("Items", BindingMode.TwoWay));
            productsList.SetBinding(SfListView.LoadMoreCommandProperty, new Binding("LoadMoreCommand"));
            productsList.LoadMoreOption = LoadMoreOption.None;
            productsList.ItemTemplate = CreateItemCardTemplate();

            productsBorder.Content = productsList;
            contentGrid.Children.Add(productsBorder);
            rootGrid.Children.Add(contentGrid);

            Content = rootGrid;
        }
    }
}
