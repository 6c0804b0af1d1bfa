// Stand-in for the SkiaSharp.Views.Forms package (not served here): a canvas view that draws
// into a raster surface of its own size, in place of a phone's renderer, and keeps the image.
using System;
using Xamarin.Forms;

namespace SkiaSharp.Views.Forms
{
    public class SKPaintSurfaceEventArgs : EventArgs
    {
        public SKPaintSurfaceEventArgs(SKSurface surface, SKImageInfo info)
        {
            Surface = surface;
            Info = info;
        }

        public SKSurface Surface { get; }
        public SKImageInfo Info { get; }
    }

    public class SKCanvasView : View
    {
        public event EventHandler<SKPaintSurfaceEventArgs> PaintSurface;

        public bool IgnorePixelScaling { get; set; }

        /// <summary>What the view shows after its last drawing.</summary>
        public SKImage Image { get; private set; }

        public void InvalidateSurface()
        {
            var info = new SKImageInfo((int) Width, (int) Height);
            if (info.Width <= 0 || info.Height <= 0) return;
            using (var surface = SKSurface.Create(info))
            {
                PaintSurface?.Invoke(this, new SKPaintSurfaceEventArgs(surface, info));
                Image = surface.Snapshot();
            }
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            InvalidateSurface();
        }
    }
}
