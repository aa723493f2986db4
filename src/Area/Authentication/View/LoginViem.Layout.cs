/*
 * Builds the login page in code: a scroll view holds a two-row grid with a bound logo on top and a
 * round-cornered bordered form below. Colors, styles and converters come from the application
 * resources, and texts come from the translate extension. Entries and tap targets bind by name to
 * the binding context for hints, credentials and the login, forgot-password, register and guest
 * commands.
 */
using Autofac;
using DALDELIO.Controls;
using DALDELIO.Infrastructure;
using DALDELIO.Localize;
using Syncfusion.XForms.Border;
using Syncfusion.XForms.Buttons;
using Syncfusion.XForms.TextInputLayout;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DALDELIO.Area.Authentication.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoginViem : BaseContentPage
    {
        /// <summary>
        /// Kept after construction; it wraps the password entry and has a visibility toggle.
        /// </summary>
        private SfTextInputLayout password;

        private void InitializeComponent()
        {
            var grey = FromResources<Color>("Grey");
            BackgroundColor = grey;
            Background = new SolidColorBrush(grey);

            var rootGrid = new Grid
            {
                RowDefinitions = (RowDefinitionCollection)new RowDefinitionCollectionTypeConverter().ConvertFromInvariantString("*,4*"),
                ColumnDefinitions = (ColumnDefinitionCollection)new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString("*"),
                Padding = new Thickness(0),
                Background = new BasicLinearGradientBrush()
            };

            var logo = new Image
            {
                Margin = new Thickness(150, 10, 150, 10),
                BackgroundColor = Color.Transparent
            };
            logo.SetBinding(Image.SourceProperty, new Binding(".",
                converter: FromResources<IValueConverter>("imagetoImageSource"),
                converterParameter: FromResources<object>("LRImage")));
            Grid.SetRow(logo, 0);
            Grid.SetColumn(logo, 0);
            rootGrid.Children.Add(logo);

            var border = new SfBorder
            {
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill,
                BackgroundColor = FromResources<Color>("Grey"),
                BorderColor = Color.Transparent,
                Margin = new Thickness(0),
                Padding = new Thickness(0, 0, 0, 0),
                CornerRadius = new Thickness(25, 25, 0, 0)
            };
            Grid.SetRow(border, 1);
            Grid.SetColumn(border, 0);

            var formGrid = new Grid
            {
                ColumnDefinitions = (ColumnDefinitionCollection)new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString("*"),
                RowDefinitions = (RowDefinitionCollection)new RowDefinitionCollectionTypeConverter().ConvertFromInvariantString("64,15,50,33,50,79,32,65,70,66,51")
            };

            var titleLabel = new Label
            {
                Text = Translate("LogIn"),
                TextColor = FromResources<Color>("BaseFontColor"),
                FontSize = 27,
                Margin = new Thickness(0, 33, 0, 0),
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                FontFamily = "UbuntuBoldFontFamily"
            };
            AddToRow(formGrid, titleLabel, 0);

            var userNameLabel = new Label
            {
                FontSize = 15,
                FontFamily = "UbuntuBoldFontFamily",
                Margin = new Thickness(50, 0, 50, 0),
                TextColor = FromResources<Color>("BaseFontColor")
            };
            userNameLabel.SetBinding(Label.TextProperty, "HintUserName");
            AddToRow(formGrid, userNameLabel, 1);

            var userNameEntry = new Entry
            {
                Placeholder = Translate("TypeYourEmail"),
                Style = FromResources<Style>("EntryBaseFontColorStyle")
            };
            userNameEntry.SetBinding(Entry.TextProperty, "UserName", BindingMode.TwoWay);
            var userNameLayout = CreateInputLayout(userNameEntry, new Thickness(50, 0, 50, 10));
            AddToRow(formGrid, userNameLayout, 2);

            var passwordLabel = new Label
            {
                FontSize = 15,
                Margin = new Thickness(50, 15, 50, 0),
                FontFamily = "UbuntuBoldFontFamily",
                TextColor = FromResources<Color>("BaseFontColor")
            };
            passwordLabel.SetBinding(Label.TextProperty, "HintPassWord");
            AddToRow(formGrid, passwordLabel, 3);

            var passwordEntry = new Entry
            {
                IsPassword = true,
                Placeholder = Translate("TypeYourPasswordLogInForm"),
                Style = FromResources<Style>("EntryBaseFontColorStyle")
            };
            passwordEntry.SetBinding(Entry.TextProperty, "PassWord", BindingMode.TwoWay);
            password = CreateInputLayout(passwordEntry, new Thickness(50, 0, 50, 0));
            password.StyleId = "password";
            password.EnablePasswordVisibilityToggle = true;
            AddToRow(formGrid, password, 4);

            var logInFrame = new Frame
            {
                Style = FromResources<Style>("FrameButtonStyle"),
                Margin = new Thickness(50, 29, 50, 0),
                HeightRequest = 50,
                Padding = new Thickness(0),
                Background = new LinearGradientBrush
                {
                    EndPoint = new Point(1, 0),
                    GradientStops =
                    {
                        new GradientStop(FromResources<Color>("LogInLinearGradientColor1"), 0.5f),
                        new GradientStop(FromResources<Color>("LogInLinearGradientColor2"), 1f)
                    }
                }
            };
            var logInTap = new TapGestureRecognizer();
            logInTap.SetBinding(TapGestureRecognizer.CommandProperty, "LogInCommand");
            logInFrame.GestureRecognizers.Add(logInTap);
            logInFrame.Content = new Label
            {
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                TextColor = Color.White,
                BackgroundColor = Color.Transparent,
                Text = Translate("LogInUpperCase")
            };
            AddToRow(formGrid, logInFrame, 5);

            var forgotPasswordButton = new SfButton
            {
                VerticalOptions = LayoutOptions.CenterAndExpand,
                BorderWidth = 0,
                Margin = new Thickness(0, 0, 0, 0),
                BorderColor = Color.Transparent,
                BackgroundColor = Color.Transparent
            };
            forgotPasswordButton.SetBinding(SfButton.CommandProperty, "ForgotPasswordCommand");
            forgotPasswordButton.Content = new Label
            {
                FontFamily = "RegularFontFamily",
                FontSize = 13,
                HorizontalOptions = LayoutOptions.Center,
                TextColor = FromResources<Color>("BaseFontColor"),
                Text = Translate("IForgotMyPassword"),
                TextDecorations = TextDecorations.Underline
            };
            AddToRow(formGrid, forgotPasswordButton, 6);

            var noAccountLabel = new Label
            {
                Margin = new Thickness(0, 50, 0, 0),
                Text = Translate("Dontyouhaveanaccount"),
                TextColor = FromResources<Color>("BaseFontColor"),
                FontFamily = "UbuntuBoldFontFamily",
                FontSize = 13,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.End
            };
            AddToRow(formGrid, noAccountLabel, 7);

            var registerFrame = new Frame
            {
                Style = FromResources<Style>("FrameButtonStyle"),
                Margin = new Thickness(50, 20, 50, 0),
                HeightRequest = 50,
                Padding = new Thickness(0),
                Background = new LinearGradientBrush
                {
                    EndPoint = new Point(1, 0),
                    GradientStops =
                    {
                        new GradientStop(FromResources<Color>("LinearGradientColor1"), 0.5f),
                        new GradientStop(FromResources<Color>("LinearGradientColor2"), 1f)
                    }
                }
            };
            var registerTap = new TapGestureRecognizer();
            registerTap.SetBinding(TapGestureRecognizer.CommandProperty, "RegisterNowCommand");
            registerFrame.GestureRecognizers.Add(registerTap);
            registerFrame.Content = new Label
            {
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                TextColor = Color.White,
                FontFamily = "UbuntuRehularFontFamily",
                FontSize = 13,
                BackgroundColor = Color.Transparent,
                Text = Translate("RegisterNow")
            };
            AddToRow(formGrid, registerFrame, 8);

            var guestFrame = new Frame
            {
                Style = FromResources<Style>("FrameButtonStyle"),
                BorderColor = FromResources<Color>("LogInLinearGradientColor1"),
                Margin = new Thickness(50, 16, 50, 0),
                HeightRequest = 50,
                Padding = new Thickness(0)
            };
            var guestTap = new TapGestureRecognizer();
            guestTap.SetBinding(TapGestureRecognizer.CommandProperty, "JoinAsGuestCommand");
            guestFrame.GestureRecognizers.Add(guestTap);
            guestFrame.Content = new Label
            {
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                FontFamily = "UbuntuRehularFontFamily",
                FontSize = 13,
                TextColor = FromResources<Color>("BaseFontColor"),
                BackgroundColor = Color.Transparent,
                Text = Translate("JoinAsGuest")
            };
            AddToRow(formGrid, guestFrame, 9);

            border.Content = formGrid;
            rootGrid.Children.Add(border);

            Content = new ScrollView { Content = rootGrid };
        }

        /// <summary>
        /// The hint stays floated above the outlined, pill-shaped box.
        /// </summary>
        private static SfTextInputLayout CreateInputLayout(Entry entry, Thickness margin)
        {
            return new SfTextInputLayout
            {
                Margin = margin,
                ContainerType = ContainerType.Outlined,
                OutlineCornerRadius = 25,
                IsHintAlwaysFloated = true,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                ErrorColor = FromResources<Color>("RedColor"),
                ErrorLabelStyle = FromResources<LabelStyle>("InvalidLabelStyle"),
                FocusedColor = FromResources<Color>("BaseFontColor"),
                UnfocusedColor = FromResources<Color>("BaseFontColor"),
                HintLabelStyle = new LabelStyle
                {
                    FontSize = 15,
                    FontFamily = "UbuntuBoldFontFamily",
                    Color = FromResources<Color>("BaseFontColor")
                },
                InputView = entry
            };
        }

        private static void AddToRow(Grid grid, Xamarin.Forms.View view, int row)
        {
            // Row indexes follow the form grid's row list; for example, row 5 is 79 units high.
            Grid.SetRow(view, row);
            Grid.SetColumn(view, 0);
            grid.Children.Add(view);
        }

        private static T FromResources<T>(string key)
        {
            // A missing key or a value of another type throws here, while the page is being built.
            return (T)Xamarin.Forms.Application.Current.Resources[key];
        }

        private static string Translate(string key)
        {
            return (string)((IMarkupExtension)new TranslateExtension { Text = key }).ProvideValue(null);
        }
    }
}
