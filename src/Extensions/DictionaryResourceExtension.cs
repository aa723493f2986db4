/*
 * Extension methods that look up a key in a Xamarin.Forms ResourceDictionary and return the entry
 * only when it has the expected type, otherwise a default value.
 */
using Xamarin.Forms;

namespace DALDELIO.Extensions
{
    public static class DictionaryResourceExtension
    {
        /// <summary>
        /// Metodo que optiene el color en el diccionario
        /// </summary>
        public static Color TryGetColor(this ResourceDictionary resourceDictionary, string key)
        {
            // Transparent is returned both for a missing key and for an entry of another type, so
            // callers cannot tell these cases from a real transparent color.
            Color color = Color.Transparent;
            object colorObject = null;
            resourceDictionary.TryGetValue(key, out colorObject);
            if(colorObject is Color)
            {
                color = (Color)colorObject;
            }
            return color;
        }


        /// <summary>
        /// Metodo que obtiene el estilo del diccionario
        /// </summary>
        public static Style TryGetStyle(this ResourceDictionary resourceDictionary, string key)
        {
            // Null here means the key is missing or holds something other than a Style, so callers
            // must check for it before applying the result.
            Style style = null;
            object styleObject = null;
            resourceDictionary.TryGetValue(key, out styleObject);
            if (styleObject is Style)
            {
                style = (Style)styleObject;
            }
            return style;
        }
    }
}
