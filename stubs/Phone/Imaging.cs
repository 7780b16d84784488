// Stand-in for the Silverlight bitmaps (System.Windows.Media.Imaging) that 007's Achievement uses to load an icon from
// a URL. There is no network here: a BitmapImage never opens, so ImageOpened never fires.
using System;

namespace System.Windows
{
    public class RoutedEventArgs : EventArgs
    {
    }
}

namespace System.Windows.Media.Imaging
{
    public abstract class BitmapSource
    {
        public int PixelWidth { get; protected set; }
        public int PixelHeight { get; protected set; }
    }

    public sealed class BitmapImage : BitmapSource
    {
        public BitmapImage(Uri uriSource) { }

        public event EventHandler<RoutedEventArgs> ImageOpened { add { } remove { } }
    }

    public sealed class WriteableBitmap : BitmapSource
    {
        public WriteableBitmap(BitmapSource source)
        {
            PixelWidth = source.PixelWidth;
            PixelHeight = source.PixelHeight;
            Pixels = new int[PixelWidth * PixelHeight];
        }

        public int[] Pixels { get; }
    }
}
