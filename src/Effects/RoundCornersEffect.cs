using Xamarin.Forms;

namespace DALDELIO.Effects
{
    /// <summary>
    /// Attached corner radius for a view's rounded clip. It only holds the value; each platform
    /// draws the clip from it.
    /// </summary>
    public static class RoundCornersEffect
    {
        public static readonly BindableProperty CornerRadiusProperty =
            BindableProperty.CreateAttached("CornerRadius", typeof(int), typeof(RoundCornersEffect), 0);

        public static int GetCornerRadius(BindableObject view) => (int)view.GetValue(CornerRadiusProperty);

        public static void SetCornerRadius(BindableObject view, int value) => view.SetValue(CornerRadiusProperty, value);
    }
}
