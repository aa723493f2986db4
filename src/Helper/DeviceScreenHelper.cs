/*
 * Reads the main display from Xamarin.Essentials and returns its native pixel size together with
 * the same width and height divided by the screen density, the unit that Xamarin.Forms layouts
 * use.
 */
using DALDELIO.Infrastructure;
using DALDELIO.Model;
using Xamarin.Essentials;

namespace DALDELIO.Helper
{
    public static class DeviceScreenHelper
    {


        public static DeviceScreenModel GetScreenDimensions()
        {

            var displayInfo = DeviceDisplay.MainDisplayInfo;
            var density = displayInfo.Density;
            var nativeWidth = displayInfo.Width;
            // For example, a native width of 1080 pixels at density 3 gives a width of 360
            // device-independent units.
            var widthXamarin = nativeWidth / density;

            var nativeHeight = displayInfo.Height;
            var heightXamarin = nativeHeight / density;

           
            return new DeviceScreenModel()
            {
                Density = density,
                Width = nativeWidth,
                Height = nativeHeight,
                WidthXamarin = widthXamarin,
                HeightXamarin = heightXamarin
            };
        }

    }
}
