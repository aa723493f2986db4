/*
 * Builds a new left-to-right gradient brush on each call, using two colors looked up by key in the
 * application resources.
 */
using DALDELIO.Extensions;
using Xamarin.Forms;

namespace DALDELIO.Controls
{
	public static class LinearGradientBrushTools
	{
		public static LinearGradientBrush GetBaseLinearGradientBrush()
		{
			// With the default start point (0,0), an end point of (1,0) makes the gradient run
			// horizontally.
			LinearGradientBrush linearGradientBrush = new LinearGradientBrush()
			{
				EndPoint = new Point(1, 0)
			};

			Color color1 = Application.Current.Resources.TryGetColor("LinearGradientColor1");
			// An offset of 0.5 keeps the left half solid in the first color.
			var gradientStop1 = new GradientStop() { Offset = 0.5f };
			gradientStop1.Color = color1;
			linearGradientBrush.GradientStops.Add(gradientStop1);

			Color color2 = Application.Current.Resources.TryGetColor("LinearGradientColor2");
			var gradientStop2 = new GradientStop() { Offset = 1 };
			gradientStop2.Color = color2;
			linearGradientBrush.GradientStops.Add(gradientStop2);


			return linearGradientBrush;
		}

	}
}
