/*
 * Content view base that gives each instance, at construction, the shared gradient background.
 */
using DALDELIO.Controls;
using Xamarin.Forms;

namespace DALDELIO.Infrastructure
{
    public class BaseContentView : ContentView
    {
        public BaseContentView()
        {
            Background = LinearGradientBrushTools.GetBaseLinearGradientBrush();
        }
    }
}
