// Stand-in for HtmlLabel.Forms.Plugin, which NuGet does not serve here: a Label that holds its HTML
// text and draws nothing.
using System;
using Xamarin.Forms;

namespace LabelHtml.Forms.Plugin.Abstractions
{
    public class HtmlLabel : Label
    {
        public static readonly BindableProperty LinkColorProperty = BindableProperty.Create(nameof(LinkColor), typeof(Color), typeof(HtmlLabel), Color.Default);

        public Color LinkColor { get => (Color)GetValue(LinkColorProperty); set => SetValue(LinkColorProperty, value); }

        /// <summary>Raised when a link in the text is tapped.</summary>
        public event EventHandler<WebNavigatingEventArgs> Navigating;
    }
}
