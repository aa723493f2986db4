/*
 * Holds the text, image URL and background color string that Component.ConvertToObject fills in
 * for image-text ids.
 */
namespace DALDELIO.Model.Magazine
{
    public class ImageTextComponent
    {
        public string Text { get; set; }
        public string Image { get; set; }
        public string BackgroundColor { get; set; }
    }
}
