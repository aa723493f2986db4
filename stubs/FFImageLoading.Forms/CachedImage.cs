// Stand-in for FFImageLoading.Forms, which NuGet does not serve here: an image view that holds its
// source and loads nothing, for there is no screen to draw it on.
using System;
using Xamarin.Forms;

namespace FFImageLoading.Forms
{
    public class CachedImage : Image
    {
        public static readonly BindableProperty DownsampleToViewSizeProperty = BindableProperty.Create(nameof(DownsampleToViewSize), typeof(bool), typeof(CachedImage), false);

        public bool DownsampleToViewSize { get => (bool)GetValue(DownsampleToViewSizeProperty); set => SetValue(DownsampleToViewSizeProperty, value); }

        /// <summary>Raised when an image has loaded; nothing loads here.</summary>
        public event EventHandler<CachedImageEvents.SuccessEventArgs> Success;
    }

    public static class CachedImageEvents
    {
        public class SuccessEventArgs : EventArgs
        {
            public ImageInformation ImageInformation { get; set; }
        }
    }

    public class ImageInformation
    {
        public int OriginalWidth { get; set; }
        public int OriginalHeight { get; set; }
    }
}
