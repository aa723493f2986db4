/*
 * Builds the card for one snap offer in code and returns it for use as an item template, drawing
 * its colour, title, subtitle, button text, image URL and Id from the item through bindings. The
 * card's children sit in a RelativeLayout whose constraints are fractions of the card's size, so
 * the layout scales with whatever size the card is given. Colour and converter resources are
 * looked up first in the page's own dictionary and then in the application's.
 */
using Autofac;
using DALDELIO.Area.Dashboard.ViewModel;
using DALDELIO.Infrastructure;
using Plugin.FirebasePushNotification;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DALDELIO.Area.Dashboard.View
{
    public partial class DashboardView : BaseContentPage
    {
        /// <summary>
        /// Each call builds a new, separate frame, so it can serve as a template factory that
        /// yields one card per item.
        /// </summary>
        private Frame CreateSnapOfferTemplate()
        {
            var snapOfferTemplateFrame = new Frame
            {
                StyleId = "snapOfferTemplateFrame",
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill,
                HasShadow = false,
                CornerRadius = 23f,
                WidthRequest = 277
            };
            // Bindings without a source resolve against the frame's BindingContext, which for a
            // templated card is the offer item.
            snapOfferTemplateFrame.SetBinding(VisualElement.BackgroundColorProperty, new Binding("SnapOfferHexColor"));

            var layout = new RelativeLayout();

            var titleLabel = new Label
            {
                Margin = new Thickness(0),
                FontFamily = "UbuntuRegularFontFamily",
                FontSize = 19,
                HorizontalTextAlignment = TextAlignment.Start,
                TextColor = new Color(1, 1, 1, 1)
            };
            titleLabel.SetBinding(Label.TextProperty, new Binding("SnapOfferTitle"));
            // With the requested width of 277, the title starts near x=24 and is about 123 wide;
            // it spans heights 0.124 to 0.287.
            layout.Children.Add(titleLabel,
                Constraint.RelativeToParent(parent => parent.Width * 0.087),
                Constraint.RelativeToParent(parent => parent.Height * 0.124),
                Constraint.RelativeToParent(parent => parent.Width * 0.444),
                Constraint.RelativeToParent(parent => parent.Height * 0.163));

            var subTitleLabel = new Label
            {
                Margin = new Thickness(0),
                FontFamily = "UbuntuBoldFontFamily",
                FontSize = 19,
                HorizontalTextAlignment = TextAlignment.Start,
                TextColor = new Color(1, 1, 1, 1)
            };
            subTitleLabel.SetBinding(Label.TextProperty, new Binding("SnapOfferSubTitle"));
            // The subtitle starts at 0.287 of the height, exactly where the title ends, so the two
            // lines stack without a gap or overlap.
            layout.Children.Add(subTitleLabel,
                Constraint.RelativeToParent(parent => parent.Width * 0.087),
                Constraint.RelativeToParent(parent => parent.Height * 0.287),
                Constraint.RelativeToParent(parent => parent.Width * 0.444),
                Constraint.RelativeToParent(parent => parent.Height * 0.163));

            // The cast needs the "White" resource to hold a Color value.
            var buttonFrame = new Frame
            {
                Padding = new Thickness(0),
                HasShadow = false,
                CornerRadius = 19f,
                BackgroundColor = (Color)GetStaticResource("White")
            };

            var tapGesture = new TapGestureRecognizer();
            // The command lives on the page's view model, not on the offer item, so the binding
            // reaches it through the page field while the parameter below still binds to
            // the item.
            tapGesture.SetBinding(TapGestureRecognizer.CommandProperty,
                new Binding("BindingContext.GotoSnapOffersCommand", source: page));
            // With no source, the parameter binds to the item's Id, so the command learns which
            // offer was tapped.
            tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("Id"));
            buttonFrame.GestureRecognizers.Add(tapGesture);

            var buttonLabel = new Label
            {
                HorizontalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                FontFamily = "UbuntuBoldFontFamily",
                TextColor = new Color(0, 0, 0, 1),
                FontSize = 13
            };
            buttonLabel.SetBinding(Label.TextProperty, new Binding("SnapOfferButtonName"));
            buttonFrame.Content = buttonLabel;

            // The button spans widths 0.087 to 0.592, so its right edge meets the image's left
            // edge.
            layout.Children.Add(buttonFrame,
                Constraint.RelativeToParent(parent => parent.Width * 0.087),
                Constraint.RelativeToParent(parent => parent.Height * 0.628),
                Constraint.RelativeToParent(parent => parent.Width * 0.505),
                Constraint.RelativeToParent(parent => parent.Height * 0.264));

            var offerImage = new Image
            {
                Margin = new Thickness(0),
                BackgroundColor = Color.Transparent
            };
            offerImage.SetBinding(Image.SourceProperty,
                new Binding("SnapOfferGridImageUrl", converter: (IValueConverter)GetStaticResource("uriImageToImageSource")));
            // The image covers heights 0.07 to 0.93, leaving equal margins above and below, and
            // widths 0.592 to 0.946, about 164 to 262 at a width of 277.
            layout.Children.Add(offerImage,
                Constraint.RelativeToParent(parent => parent.Width * 0.592),
                Constraint.RelativeToParent(parent => parent.Height * 0.07),
                Constraint.RelativeToParent(parent => parent.Width * 0.354),
                Constraint.RelativeToParent(parent => parent.Height * 0.86));

            // The frame's rounded corners and bound colour surround the whole layout.
            snapOfferTemplateFrame.Content = layout;
            return snapOfferTemplateFrame;
        }

        /// <summary>
        /// The page-level dictionary wins over the application one, so a page can override a shared
        /// key.
        /// </summary>
        private object GetStaticResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            // This fallback uses the indexer rather than TryGetValue, so no further default is
            // tried after it.
            return Application.Current.Resources[key];
        }
    }
}
