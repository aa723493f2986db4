/*
 * Builds the dashboard page in code: a 60-unit header with a settings button over a rounded grey
 * panel of four equal rows. Row 1 holds an offers list, an empty-offers image and a single-offer
 * card, and bound flags choose which of them shows.
 */
using FFImageLoading.Forms;
using DALDELIO.Area.Dashboard.ViewModel;
using DALDELIO.Controls;
using DALDELIO.Effects;
using DALDELIO.Infrastructure;
using DALDELIO.Localize;
using Syncfusion.ListView.XForms;
using Syncfusion.XForms.Border;
using Xamarin.Forms;

namespace DALDELIO.Area.Dashboard.View
{
    public partial class DashboardView : BaseContentPage
    {
        /// <summary>
        /// Lets the single-offer tap bind to the page's BindingContext command.
        /// </summary>
        private DashboardView page;
        private SfListView listView;
        private Frame oneSnapOfferTemplateFrame;

        private static object GetResource(string key)
        {
            return Application.Current.Resources[key];
        }

        private static Constraint ParentWidth(double factor)
        {
            // For example, a factor of 0.5 on a 300-wide parent gives 150.
            return Constraint.RelativeToParent(parent => parent.Width * factor);
        }

        private static Constraint ParentHeight(double factor)
        {
            return Constraint.RelativeToParent(parent => parent.Height * factor);
        }

        private static void FillAbsoluteLayout(BindableObject view)
        {
            // Proportional bounds (0,0,1,1) with all flags stretch the view over the whole layout.
            AbsoluteLayout.SetLayoutBounds(view, new Rectangle(0d, 0d, 1d, 1d));
            AbsoluteLayout.SetLayoutFlags(view, AbsoluteLayoutFlags.All);
        }

        private void InitializeComponent()
        {
            page = this;
            NavigationPage.SetHasNavigationBar(this, false);

            var snapOfferTemplate = new DataTemplate(CreateSnapOfferTemplate);
            Resources.Add("snapOfferTemplate", snapOfferTemplate);

            var imageConverter = (IValueConverter)GetResource("uriImageToImageSource");

            var rootGrid = new Grid
            {
                BackgroundColor = Color.Transparent
            };
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(60d) });
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(8d, GridUnitType.Star) });
            rootGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            // Header
            var navigationBar = new NavigationBar();
            Grid.SetRow(navigationBar, 0);
            Grid.SetColumn(navigationBar, 0);
            navigationBar.RightButtonImage = (string)GetResource("Settings");
            navigationBar.SetBinding(NavigationBar.RightButtonCommandProperty, new Binding("SettingsCommand"));
            rootGrid.Children.Add(navigationBar);

            var border = new SfBorder
            {
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill,
                BackgroundColor = (Color)GetResource("Grey"),
                BorderColor = Color.Transparent,
                CornerRadius = new Thickness(30d, 30d, 0d, 0d)
            };
            border.SetValue(Xamarin.Forms.Layout.PaddingProperty, new Thickness(0d));
            Grid.SetRow(border, 1);
            Grid.SetColumn(border, 0);

            var contentGrid = new Grid
            {
                Padding = new Thickness(0d)
            };
            contentGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            for (int i = 0; i < 4; i++)
            {
                contentGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            }

            // Banner leading to the company's own section
            var worldFrame = new Frame
            {
                Margin = new Thickness(16d, 16d, 16d, 2d),
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill,
                Padding = new Thickness(0d),
                HeightRequest = 130d,
                CornerRadius = 20f,
                HasShadow = false
            };
            Grid.SetRow(worldFrame, 0);
            Grid.SetColumn(worldFrame, 0);
            worldFrame.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowLrWorldButton"));

            var worldLayout = new RelativeLayout
            {
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill,
                HeightRequest = 130d
            };
            worldLayout.SetValue(RoundCornersEffect.CornerRadiusProperty, 20);

            var worldImage = new CachedImage
            {
                Aspect = Aspect.AspectFill
            };
            worldImage.SetBinding(CachedImage.SourceProperty, new Binding("LRWorldImage", converter: imageConverter));
            worldLayout.Children.Add(worldImage, ParentWidth(0d), ParentHeight(0d), ParentWidth(1d), ParentHeight(1d));

            var worldButtonFrame = new Frame
            {
                HeightRequest = 45d,
                WidthRequest = 260d,
                Padding = new Thickness(0d),
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                HasShadow = false,
                CornerRadius = 23f,
                BackgroundColor = (Color)GetResource("White")
            };
            Grid.SetRow(worldButtonFrame, 0);
            Grid.SetColumn(worldButtonFrame, 1);
            worldButtonFrame.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowLrWorldButton"));
            var worldTap = new TapGestureRecognizer();
            worldTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("GotoLrWorldCommand"));
            worldButtonFrame.GestureRecognizers.Add(worldTap);

            var worldLabel = new Label
            {
                HorizontalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                FontFamily = "UbuntuBoldFontFamily",
                TextColor = Color.Black,
                FontSize = 13d
            };
            worldLabel.SetBinding(Label.TextProperty, new Binding("LRWorldCaption"));
            worldButtonFrame.Content = worldLabel;

            worldLayout.Children.Add(worldButtonFrame, ParentWidth(0.43), ParentHeight(0d), ParentWidth(0.5), ParentHeight(1d));
            worldFrame.Content = worldLayout;
            contentGrid.Children.Add(worldFrame);

            // Offers list
            listView = new SfListView
            {
                Margin = new Thickness(10d, 0d, 16d, 0d),
                Orientation = Orientation.Horizontal,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                ItemSpacing = new Thickness(5d),
                BackgroundColor = Color.Transparent,
                AllowSwiping = true,
                AutoFitMode = AutoFitMode.Height,
                SelectionBackgroundColor = Color.Transparent
            };
            Grid.SetRow(listView, 1);
            Grid.SetColumn(listView, 0);
            listView.SetBinding(SfListView.ItemsSourceProperty, new Binding("SnapOffers", BindingMode.TwoWay));
            listView.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowSnapOffers"));
            listView.ItemTemplate = snapOfferTemplate;
            listView.SetValue(Xamarin.Forms.Layout.PaddingProperty, new Thickness(0d));
            contentGrid.Children.Add(listView);

            // Empty offers image
            var emptyOffersLayout = new AbsoluteLayout
            {
                Margin = new Thickness(16d, 2d, 16d, 4d),
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill,
                Padding = new Thickness(0d),
                HeightRequest = 130d
            };
            Grid.SetRow(emptyOffersLayout, 1);
            Grid.SetColumn(emptyOffersLayout, 0);
            emptyOffersLayout.SetValue(RoundCornersEffect.CornerRadiusProperty, 20);
            emptyOffersLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowEmptySnapOffers"));

            var emptyOffersImage = new CachedImage
            {
                Aspect = Aspect.AspectFill
            };
            emptyOffersImage.SetBinding(CachedImage.SourceProperty, new Binding("EmptySnapOfferImage", converter: imageConverter));
            FillAbsoluteLayout(emptyOffersImage);
            emptyOffersLayout.Children.Add(emptyOffersImage);
            contentGrid.Children.Add(emptyOffersLayout);

            // Single offer card
            oneSnapOfferTemplateFrame = new Frame
            {
                Margin = new Thickness(16d, 2d, 16d, 4d),
                Padding = new Thickness(0d),
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill,
                HasShadow = false,
                CornerRadius = 23f
            };
            Grid.SetRow(oneSnapOfferTemplateFrame, 1);
            oneSnapOfferTemplateFrame.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowOneSnapOffers"));
            oneSnapOfferTemplateFrame.SetBinding(VisualElement.BackgroundColorProperty, new Binding("OneSnapOffer.SnapOfferHexColor"));

            var oneOfferLayout = new RelativeLayout();

            var offerTitle = new Label
            {
                Margin = new Thickness(0d),
                FontFamily = "UbuntuRegularFontFamily",
                FontSize = 19d,
                HorizontalTextAlignment = TextAlignment.Start,
                TextColor = Color.White
            };
            offerTitle.SetBinding(Label.TextProperty, new Binding("OneSnapOffer.SnapOfferTitle"));
            oneOfferLayout.Children.Add(offerTitle, ParentWidth(0.087), ParentHeight(0.124), ParentWidth(0.444), ParentHeight(0.163));

            var offerSubTitle = new Label
            {
                Margin = new Thickness(0d),
                FontFamily = "UbuntuBoldFontFamily",
                FontSize = 19d,
                HorizontalTextAlignment = TextAlignment.Start,
                TextColor = Color.White
            };
            offerSubTitle.SetBinding(Label.TextProperty, new Binding("OneSnapOffer.SnapOfferSubTitle"));
            oneOfferLayout.Children.Add(offerSubTitle, ParentWidth(0.087), ParentHeight(0.287), ParentWidth(0.444), ParentHeight(0.163));

            var offerButtonFrame = new Frame
            {
                Padding = new Thickness(0d),
                HasShadow = false,
                CornerRadius = 19f,
                BackgroundColor = (Color)GetResource("White")
            };
            var offerTap = new TapGestureRecognizer();
            offerTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.GotoSnapOffersCommand", source: page));
            offerTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("OneSnapOffer.Id"));
            offerButtonFrame.GestureRecognizers.Add(offerTap);

            var offerButtonLabel = new Label
            {
                HorizontalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                FontFamily = "UbuntuBoldFontFamily",
                TextColor = Color.Black,
                FontSize = 13d
            };
            offerButtonLabel.SetBinding(Label.TextProperty, new Binding("OneSnapOffer.SnapOfferButtonName"));
            offerButtonFrame.Content = offerButtonLabel;
            oneOfferLayout.Children.Add(offerButtonFrame, ParentWidth(0.087), ParentHeight(0.628), ParentWidth(0.505), ParentHeight(0.264));

            var offerImage = new Image
            {
                Margin = new Thickness(0d),
                BackgroundColor = Color.Transparent
            };
            offerImage.SetBinding(Image.SourceProperty, new Binding("OneSnapOffer.SnapOfferGridImageUrl", converter: imageConverter));
            oneOfferLayout.Children.Add(offerImage, ParentWidth(0.592), ParentHeight(0.07), ParentWidth(0.354), ParentHeight(0.86));

            oneSnapOfferTemplateFrame.Content = oneOfferLayout;
            contentGrid.Children.Add(oneSnapOfferTemplateFrame);

            // Business partner tile
            var partnerLayout = new AbsoluteLayout
            {
                Margin = new Thickness(16d, 2d, 16d, 4d),
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill,
                Padding = new Thickness(0d),
                HeightRequest = 130d
            };
            Grid.SetRow(partnerLayout, 2);
            Grid.SetColumn(partnerLayout, 0);
            partnerLayout.SetValue(RoundCornersEffect.CornerRadiusProperty, 20);

            var partnerImage = new Image
            {
                Aspect = Aspect.AspectFill
            };
            partnerImage.SetBinding(Image.SourceProperty, new Binding("ABOImage", converter: imageConverter));
            FillAbsoluteLayout(partnerImage);
            partnerLayout.Children.Add(partnerImage);

            var partnerButtonFrame = new Frame
            {
                HeightRequest = 45d,
                WidthRequest = 260d,
                Padding = new Thickness(0d),
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                HasShadow = false,
                CornerRadius = 23f,
                BackgroundColor = (Color)GetResource("White")
            };
            FillAbsoluteLayout(partnerButtonFrame);
            Grid.SetRow(partnerButtonFrame, 0);
            Grid.SetColumn(partnerButtonFrame, 1);
            var partnerTap = new TapGestureRecognizer();
            partnerTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("GotoABOCommand"));
            partnerButtonFrame.GestureRecognizers.Add(partnerTap);

            var partnerLabel = new Label
            {
                HorizontalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                Text = (string)new TranslateExtension { Text = "ABO" }.ProvideValue(null),
                FontFamily = "UbuntuBoldFontFamily",
                TextColor = Color.Black,
                FontSize = 13d
            };
            partnerButtonFrame.Content = partnerLabel;
            partnerLayout.Children.Add(partnerButtonFrame);
            contentGrid.Children.Add(partnerLayout);

            // Collection tile
            var collectionLayout = new AbsoluteLayout
            {
                Margin = new Thickness(16d, 4d, 16d, 16d),
                HeightRequest = 130d
            };
            collectionLayout.SetValue(RoundCornersEffect.CornerRadiusProperty, 20);
            Grid.SetRow(collectionLayout, 3);

            var collectionImage = new Image
            {
                Aspect = Aspect.AspectFill
            };
            collectionImage.SetBinding(Image.SourceProperty, new Binding("CollectionImage", converter: imageConverter));
            FillAbsoluteLayout(collectionImage);
            collectionLayout.Children.Add(collectionImage);

            var collectionButtonFrame = new Frame
            {
                HeightRequest = 45d,
                WidthRequest = 260d,
                Padding = new Thickness(0d),
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                HasShadow = false,
                CornerRadius = 23f,
                BackgroundColor = (Color)GetResource("White")
            };
            Grid.SetRow(collectionButtonFrame, 0);
            Grid.SetColumn(collectionButtonFrame, 1);
            FillAbsoluteLayout(collectionButtonFrame);
            var collectionTap = new TapGestureRecognizer();
            collectionTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("GotoCatalogCommand"));
            collectionButtonFrame.GestureRecognizers.Add(collectionTap);

            var collectionLabel = new Label
            {
                HorizontalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                Text = (string)new TranslateExtension { Text = "Collection" }.ProvideValue(null),
                FontFamily = "UbuntuBoldFontFamily",
                TextColor = Color.Black,
                FontSize = 13d
            };
            collectionButtonFrame.Content = collectionLabel;
            collectionLayout.Children.Add(collectionButtonFrame);
            contentGrid.Children.Add(collectionLayout);

            border.Content = contentGrid;
            rootGrid.Children.Add(border);
            Content = rootGrid;
        }
    }
}
