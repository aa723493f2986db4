/*
 * Holds a screen density plus two separate pairs of width and height values; nothing here converts
 * between the pairs.
 */
namespace DALDELIO.Model
{
    public class DeviceScreenModel
    {
        public double Density { get; set; }

        public double Width { get; set; }

        public double Height { get; set; }

        public double WidthXamarin { get; set; }

        public double HeightXamarin { get; set; }

    }
}
