/*
 * Resolves localized strings for code and XAML. A key is first matched against the resource_name
 * of the strings from PreferencesExtension. If nothing matches, it falls back to the embedded
 * AppResources resources for CultureInfo.CurrentCulture.
 */
using DALDELIO.Extensions;
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DALDELIO.Localize
{
    public static class LocalizeText
    {
        private const string ResourceId = "DALDELIO.Resources.AppResources";

        public static string GetLocalize(string text)
        {
            // When several stored entries share a name, the first match wins.
            var stringResource = PreferencesExtension.GetLocalizeStrings().FirstOrDefault(f => f.resource_name == text);
            if (stringResource == null)
            {
                ResourceManager resourceManager = new ResourceManager(ResourceId, typeof(TranslateExtension).GetTypeInfo().Assembly);
                return resourceManager.GetString(text, CultureInfo.CurrentCulture);
            }
            return stringResource.resource_value;
        }
    }
    /// <summary>
    /// ContentProperty lets XAML supply the key as element content instead of as a Text attribute.
    /// </summary>
    [ContentProperty("Text")]
    public class TranslateExtension : IMarkupExtension
    {
        private const string ResourceId = "DALDELIO.Resources.AppResources";

        public string Text { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            if (Text == null)
                return null;

            // A stored entry with an empty value counts as missing here, so the resource lookup
            // below still gets a chance to supply text.
            var returnString = LocalizeText.GetLocalize(Text);
            if (!string.IsNullOrEmpty(returnString))
            {
                return returnString;
            }

            ResourceManager resourceManager = new ResourceManager(ResourceId, typeof(TranslateExtension).GetTypeInfo().Assembly);
            return resourceManager.GetString(Text, CultureInfo.CurrentCulture);
        }
    }
}
