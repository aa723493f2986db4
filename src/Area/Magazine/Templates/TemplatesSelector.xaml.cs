/*
 * Shows one of ten template views, chosen by which TemplateN property of the bound model is set.
 * On each non-null TemplateModel assignment, it clears its children and checks Template1 through
 * Template10 in order. The first non-null one wins, its view gets the whole model as
 * BindingContext, and the method returns. If all ten are null, the selector stays empty. The
 * constructor sets its width from the device screen model.
 */
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DALDELIO.Model.Magazine;

namespace DALDELIO.Area.Magazine.Templates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplatesSelector : StackLayout
    {
        /// <summary>
        /// Null values are ignored by the callback, so clearing the property keeps whichever
        /// template view was shown last.
        /// </summary>
        public static readonly BindableProperty TemplateModelProperty =
            BindableProperty.Create(nameof(TemplateModel), typeof(MagazineTemplateModel), typeof(TemplatesSelector), default(MagazineTemplateModel), propertyChanged: ProductPropertyChanged);

        public MagazineTemplateModel TemplateModel
        {
            get => (MagazineTemplateModel)GetValue(TemplateModelProperty);
            set => SetValue(TemplateModelProperty, value);
        }

        private static void ProductPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (newValue != null)
            {
                ((TemplatesSelector)bindable).SetProductPropertyChanged((MagazineTemplateModel)newValue);
            }
        }

        private void SetProductPropertyChanged(MagazineTemplateModel newValue)
        {
            this.Children.Clear();
            // The checks run in a fixed priority order. If Template1 and Template3 are both set,
            // only Template1 is shown, because each match returns at once.
            if (newValue.Template1 != null)
            {
                // The view's BindingContext is the whole model, not the matching TemplateN object,
                // so its bindings resolve against the model's properties.
                this.Children.Add(new Template1()
                {
                    BindingContext = newValue
                });
                return;
            }

            if (newValue.Template2 != null)
            {
                this.Children.Add(new Template2()
                {
                    BindingContext = newValue
                });
                return;
            }

            if (newValue.Template3 != null)
            {
                this.Children.Add(new Template3()
                {
                    BindingContext = newValue
                });
                return;
            }

            if (newValue.Template4 != null)
            {
                this.Children.Add(new Template4()
                {
                    BindingContext = newValue
                });
                return;
            }

            if (newValue.Template5 != null)
            {
                this.Children.Add(new Template5()
                {
                    BindingContext = newValue
                });
                MainThread.BeginInvokeOnMainThread(() =>
                {
                });
                return;
            }

            if (newValue.Template6 != null)
            {
                this.Children.Add(new Template6()
                {
                    BindingContext = newValue
                });
                return;
            }

            if (newValue.Template7 != null)
            {
                this.Children.Add(new Template7()
                {
                    BindingContext = newValue
                });
                return;
            }

            if (newValue.Template8 != null)
            {
                this.Children.Add(new Template8()
                {
                    BindingContext = newValue
                });
                return;
            }

            if (newValue.Template9 != null)
            {
                this.Children.Add(new Template9()
                {
                    BindingContext = newValue
                });
                return;
            }

            // When no TemplateN is set, none of the checks match and the method ends with the
            // children already cleared, leaving nothing displayed.
            if (newValue.Template10 != null)
            {
                this.Children.Add(new Template10()
                {
                    BindingContext = newValue
                });
                return;
            }
        }

        public TemplatesSelector()
        {
            InitializeComponent();
            // The width is the device's Xamarin width minus 60, read once when the control is
            // built. For example, a width of 400 gives a request of 340.
            this.WidthRequest = App.DeviceScreenModel.WidthXamarin - 60;
        }
    }
}
