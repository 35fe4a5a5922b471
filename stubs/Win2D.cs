// Stand-in for Win2D (the Win2D.uwp package, namespace Microsoft.Graphics.Canvas), a Direct2D renderer
// that can't be had on Linux. It has Win2D's names and signatures for the members that src/'s core files
// and the tests call, and does their work on the CPU: a bitmap holds its pixels in memory, 4 bytes each
// in its Format; DrawImage averages the source pixels that each target pixel covers when it shrinks, and
// takes the nearest one when it enlarges; SaveAsync encodes PNG, JPEG and BMP with StbImageWriteSharp.
using System;
using StbImageWriteSharp;
using Windows.Foundation;
using Windows.Graphics.DirectX;
using Windows.Graphics.Imaging;
using Windows.Storage.Streams;

namespace Microsoft.Graphics.Canvas
{
    public interface ICanvasResourceCreator
    {
        CanvasDevice Device { get; }
    }

    public enum CanvasAlphaMode { Premultiplied = 0 }

    public enum CanvasBitmapFileFormat { Bmp = 1, Png = 2, Jpeg = 3 }

    public enum CanvasImageInterpolation { Cubic = 2, HighQualityCubic = 5 }

    public sealed class CanvasDevice : ICanvasResourceCreator
    {
        // A Direct3D 11 device's largest bitmap side; a test may set it lower so that supersampled faces stay small.
        public int MaximumBitmapSizeInPixels { get; set; } = 16384;

        public CanvasDevice Device
        {
            get { return this; }
        }
    }

    public class CanvasBitmap : ICanvasResourceCreator, IDisposable
    {
        internal readonly byte[] pixels;
        private readonly int width;
        private readonly int height;

        internal CanvasBitmap(CanvasDevice device, int width, int height, DirectXPixelFormat format, float dpi)
        {
            Device = device;
            Format = format;
            Dpi = dpi;
            this.width = width;
            this.height = height;
            pixels = new byte[width * height * 4];
        }

        public CanvasDevice Device { get; }

        public DirectXPixelFormat Format { get; }

        public float Dpi { get; }

        public BitmapSize SizeInPixels
        {
            get { return new BitmapSize { Width = (uint)width, Height = (uint)height }; }
        }

        public Size Size
        {
            get { return new Size(width * 96.0 / Dpi, height * 96.0 / Dpi); }
        }

        // As in Win2D, the row pitch is the array's length divided by the height.
        public static CanvasBitmap CreateFromBytes(ICanvasResourceCreator resourceCreator, byte[] bytes, int widthInPixels, int heightInPixels, DirectXPixelFormat format)
        {
            var bitmap = new CanvasBitmap(resourceCreator.Device, widthInPixels, heightInPixels, format, 96);
            var pitch = bytes.Length / heightInPixels;
            if (pitch < widthInPixels * 4)
            {
                throw new ArgumentException("The array holds fewer bytes than the bitmap's pixels.", nameof(bytes));
            }

            for (int y = 0; y < heightInPixels; y++)
            {
                Array.Copy(bytes, y * pitch, bitmap.pixels, y * widthInPixels * 4, widthInPixels * 4);
            }

            return bitmap;
        }

        public byte[] GetPixelBytes()
        {
            return (byte[])pixels.Clone();
        }

        // Reads width x height pixels, row after row, from the start of the array, in this bitmap's format.
        public void SetPixelBytes(byte[] valueElements, int left, int top, int width, int height)
        {
            for (int y = 0; y < height; y++)
            {
                Array.Copy(valueElements, y * width * 4, pixels, (((top + y) * this.width) + left) * 4, width * 4);
            }
        }

        public void CopyPixelsFromBitmap(CanvasBitmap otherBitmap)
        {
            Array.Copy(otherBitmap.pixels, pixels, pixels.Length);
        }

        public IAsyncAction SaveAsync(IRandomAccessStream stream, CanvasBitmapFileFormat fileFormat)
        {
            var rgba = new byte[pixels.Length];
            for (int i = 0; i < pixels.Length; i++)
            {
                rgba[i] = pixels[(i & ~3) + Channel(i & 3, Format, DirectXPixelFormat.R8G8B8A8UIntNormalized)];
            }

            var output = ((FileRandomAccessStream)stream).Stream;
            var writer = new ImageWriter();
            switch (fileFormat)
            {
                case CanvasBitmapFileFormat.Png:
                    writer.WritePng(rgba, width, height, ColorComponents.RedGreenBlueAlpha, output);
                    break;
                case CanvasBitmapFileFormat.Jpeg:
                    // Win2D's default JPEG quality is 0.9.
                    writer.WriteJpg(rgba, width, height, ColorComponents.RedGreenBlueAlpha, output, 90);
                    break;
                case CanvasBitmapFileFormat.Bmp:
                    writer.WriteBmp(rgba, width, height, ColorComponents.RedGreenBlueAlpha, output);
                    break;
            }

            output.Flush();
            return new Completed();
        }

        // Which byte of a pixel in format `from` holds byte `channel` of a pixel in format `to`.
        internal static int Channel(int channel, DirectXPixelFormat from, DirectXPixelFormat to)
        {
            return from == to || channel % 2 == 1 ? channel : 2 - channel;
        }

        public void Dispose()
        {
        }
    }

    public sealed class CanvasRenderTarget : CanvasBitmap
    {
        // width and height are in DIPs: at 96 dpi, in pixels.
        public CanvasRenderTarget(ICanvasResourceCreator resourceCreator, float width, float height, float dpi)
            : this(resourceCreator, width, height, dpi, DirectXPixelFormat.B8G8R8A8UIntNormalized, CanvasAlphaMode.Premultiplied)
        {
        }

        public CanvasRenderTarget(ICanvasResourceCreator resourceCreator, float width, float height, float dpi, DirectXPixelFormat format, CanvasAlphaMode alpha)
            : base(resourceCreator.Device, (int)Math.Round(width * dpi / 96), (int)Math.Round(height * dpi / 96), format, dpi)
        {
        }

        public CanvasDrawingSession CreateDrawingSession()
        {
            return new CanvasDrawingSession(this);
        }
    }

    public sealed class CanvasDrawingSession : IDisposable
    {
        private readonly CanvasRenderTarget target;

        internal CanvasDrawingSession(CanvasRenderTarget target)
        {
            this.target = target;
        }

        // Draws sourceRectangle of the bitmap (in its DIPs) over destinationRectangle of the target (in
        // the target's DIPs), source over, at the given opacity. Every interpolation resamples the same way.
        public void DrawImage(CanvasBitmap bitmap, Rect destinationRectangle, Rect sourceRectangle, float opacity, CanvasImageInterpolation interpolation)
        {
            double targetScale = target.Dpi / 96.0, bitmapScale = bitmap.Dpi / 96.0;
            int targetWidth = (int)target.SizeInPixels.Width, targetHeight = (int)target.SizeInPixels.Height;
            int bitmapWidth = (int)bitmap.SizeInPixels.Width, bitmapHeight = (int)bitmap.SizeInPixels.Height;
            double left = destinationRectangle.X * targetScale, top = destinationRectangle.Y * targetScale;
            double stepX = sourceRectangle.Width * bitmapScale / (destinationRectangle.Width * targetScale);
            double stepY = sourceRectangle.Height * bitmapScale / (destinationRectangle.Height * targetScale);
            int right = Math.Min(targetWidth, (int)Math.Round(left + (destinationRectangle.Width * targetScale)));
            int bottom = Math.Min(targetHeight, (int)Math.Round(top + (destinationRectangle.Height * targetScale)));
            var sum = new double[4];

            for (int ty = Math.Max(0, (int)Math.Round(top)); ty < bottom; ty++)
            {
                var rows = Covered((sourceRectangle.Y * bitmapScale) + ((ty - top) * stepY), stepY, bitmapHeight);
                for (int tx = Math.Max(0, (int)Math.Round(left)); tx < right; tx++)
                {
                    var columns = Covered((sourceRectangle.X * bitmapScale) + ((tx - left) * stepX), stepX, bitmapWidth);
                    Array.Clear(sum, 0, 4);
                    for (int sy = rows.Item1; sy < rows.Item2; sy++)
                    {
                        for (int sx = columns.Item1; sx < columns.Item2; sx++)
                        {
                            for (int c = 0; c < 4; c++)
                            {
                                sum[c] += bitmap.pixels[(((sy * bitmapWidth) + sx) * 4) + CanvasBitmap.Channel(c, bitmap.Format, target.Format)];
                            }
                        }
                    }

                    int count = (rows.Item2 - rows.Item1) * (columns.Item2 - columns.Item1);
                    int t = ((ty * targetWidth) + tx) * 4;
                    double keep = 1 - (sum[3] / count / 255 * opacity);
                    for (int c = 0; c < 4; c++)
                    {
                        target.pixels[t + c] = (byte)Math.Round((sum[c] / count * opacity) + (target.pixels[t + c] * keep));
                    }
                }
            }
        }

        // The source pixels whose centres lie in [start, start + step), or the nearest one when none do.
        private static Tuple<int, int> Covered(double start, double step, int size)
        {
            int first = (int)Math.Ceiling(start - 0.5), end = (int)Math.Ceiling(start + step - 0.5);
            if (end <= first)
            {
                first = (int)Math.Floor(start + (step / 2));
                end = first + 1;
            }

            first = Math.Max(0, Math.Min(size - 1, first));
            return Tuple.Create(first, Math.Max(first + 1, Math.Min(size, end)));
        }

        public void Dispose()
        {
        }
    }
}
