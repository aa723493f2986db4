using Xamarin.Forms;

namespace DALDELIO.Extensions
{
    public static class DictionaryResourceExtension
    {
        /// <summary>
        /// Metodo que optiene el color en el diccionario
        /// </summary>
        public static Color TryGetColor(this ResourceDictionary resourceDictionary, string Key)
        {
            Color color = Color.Transparent;
            object colorObject = null;
            resourceDictionary.TryGetValue(Key, out colorObject);
            if(colorObject is Color)
            {
                color = (Color)colorObject;
            }
            return color;
        }


        /// <summary>
        /// Metodo que obtiene el estilo del diccionario
        /// </summary>
        public static Style TryGetStyle(this ResourceDictionary resourceDictionary, string Key)
        {
            Style style = null;
            object colorObject = null;
            resourceDictionary.TryGetValue(Key, out colorObject);
            if (colorObject is Style)
            {
                style = (Style)colorObject;
            }
            return style;
        }
    }
}
