using System;
using System.Threading;
using System.Threading.Tasks;
using System.Diagnostics;
using System.Collections.Generic;
using System.Runtime;
using Windows.Storage;
using Windows.UI;
using Microsoft.Graphics.Canvas;
using Windows.Foundation;

namespace Cubemap
{
    public delegate void UpdatedEventHandler(object sender, UpdateStatusEventArgs e);

    internal sealed class Renderer : IDisposable
    {
        private CanvasBitmap bitmapImage;

        private StorageFolder outputFolder;

        private int rotationDegrees = 180;

        // An array of all the faces being processed.
        // Each face contains the coordinate system as well as the file name,
        // image data, progress, and other useful information.
        private List<Face> faces;

        // This structure holds configuration data used for rendering
        // and output, including padding, quality, and file format.
        private OutputConfiguration outputConfiguration;

        private CancellationToken cancellationToken;

        private byte[] faceBytes;

        private byte[] sourceBytes;

        public event UpdatedEventHandler Updated;

        public Renderer(CanvasBitmap bitmapImage, byte[] bitmapBytes, byte[] faceBytes, StorageFolder outputFolder, OutputConfiguration outputConfiguration, CanvasBitmap faceFrontCanvasBitmap, CanvasBitmap faceRightCanvasBitmap, CanvasBitmap faceBackCanvasBitmap, CanvasBitmap faceLeftCanvasBitmap, CanvasBitmap faceTopCanvasBitmap, CanvasBitmap faceBottomCanvasBitmap, CancellationToken cancellationToken)
        {
            faces = new List<Face>();
            faces.Add(new Face("front", 1, 1, faceFrontCanvasBitmap, outputConfiguration));
            faces.Add(new Face("right", 2, 1, faceRightCanvasBitmap, outputConfiguration));
            faces.Add(new Face("back", 3, 1, faceBackCanvasBitmap, outputConfiguration));
            faces.Add(new Face("left", 0, 1, faceLeftCanvasBitmap, outputConfiguration));
            faces.Add(new Face("top", 1, 0, faceTopCanvasBitmap, outputConfiguration));
            faces.Add(new Face("bottom", 1, 2, faceBottomCanvasBitmap, outputConfiguration));
            this.bitmapImage = bitmapImage;
            this.faceBytes = faceBytes;
            this.outputFolder = outputFolder;
            this.sourceBytes = bitmapBytes;
            this.cancellationToken = cancellationToken;
            this.outputConfiguration = outputConfiguration;
        }

        protected void OnUpdated(UpdateStatusEventArgs e)
        {
            if (Updated != null)
            {
                Updated(this, e);
            }
        }

        /// <summary>
        /// Renders and saves the faces one at a time in list order, raising Updated after each face
        /// and stopping after the current face once cancellation is requested.
        /// </summary>
        public async Task GenerateFaces()
        {
            foreach (var face in faces)
            {
                // Forces a full collection before each face to free the previous face's large
                // buffers, then asks for low latency during rendering; the saved mode is restored
                // after the update event.
                var loopGCMode = GCSettings.LatencyMode;
                GCSettings.LatencyMode = GCLatencyMode.Batch;
                GC.Collect();
                GCSettings.LatencyMode = GCLatencyMode.LowLatency;
                await GenerateFace(face);
                OnUpdated(new UpdateStatusEventArgs(faces));
                GCSettings.LatencyMode = loopGCMode;

                if (cancellationToken.IsCancellationRequested)
                {   
                    break;
                }
            }
        }

        /// <summary>
        /// Samples the panorama into a supersampled square, scales it to the face bitmap's size,
        /// copies it into the face bitmap, then writes it to the face's file, replacing any existing one.
        /// </summary>
        public async Task GenerateFace(Face face)
        {
            // Create a new render target for supersampling.
            var renderTarget = new CanvasRenderTarget(face.bitmap.Device, Renderer.GetSupersampledDimension(face.bitmap, outputConfiguration), Renderer.GetSupersampledDimension(face.bitmap, outputConfiguration), 96, bitmapImage.Format, CanvasAlphaMode.Premultiplied);
            var sampleWidth = (int)renderTarget.SizeInPixels.Width;
            var sampleHeight = (int)renderTarget.SizeInPixels.Height;
            face.totalPixels = sampleWidth * sampleHeight;
            var sourceWidth = (double)bitmapImage.SizeInPixels.Width;
            var sourceHeight = (double)bitmapImage.SizeInPixels.Height;
            var bytesPerPixel = 4;
            var timer = Stopwatch.StartNew();
            var sampleCount = 0;
            // Each column runs in parallel; cancellation is checked once per column, so columns
            // already started still finish.
            Parallel.For(0, sampleWidth, (int x) =>
            {
                if (cancellationToken.IsCancellationRequested)
                {
                    return;
                }

                for (int y = 0; y < sampleHeight; y++)
                {
                    // Orient the pixel.
                    var orientation = face.GetOrientation((2.0 * (x + 0.5) / sampleWidth) - 1.0, (2.0 * (y + 0.5) / sampleHeight) - 1.0);

                    // Apply rotation.
                    var rotationRadians = Math.PI * rotationDegrees / 180.0;

                    // Calculate radius.
                    var r = Math.Sqrt(Math.Pow(orientation.x, 2) + Math.Pow(orientation.y, 2) + Math.Pow(orientation.z, 2));

                    // Calculate the latitude and longitude.
                    var latitude = Math.Acos(orientation.z / r);
                    // Adds the rotation, then wraps into [0, 2π); the second modulo fixes negative
                    // Atan2 results, e.g. -π/2 + π stays π/2.
                    var longitude = (((Math.Atan2(orientation.y, orientation.x) + rotationRadians) % (2 * Math.PI)) + (2 * Math.PI)) % (2 * Math.PI);

                    // Calculate the source pixel position.
                    var sourcePixelX = ((sourceWidth * longitude) / Math.PI / 2) - 0.5;
                    // Maps latitude 0..π (z = +1 down to z = -1) to rows 0..sourceHeight, with the
                    // same half-pixel shift.
                    var sourcePixelY = ((sourceHeight * latitude) / Math.PI) - 0.5;

                    // Clamp the source pixel position.
                    var clampedSourcePixelX = Clamp((int)Math.Round(sourcePixelX), 0, (int)sourceWidth - 1);
                    var clampedSourcePixelY = Clamp((int)Math.Round(sourcePixelY), 0, (int)sourceHeight - 1);

                    // Calculate the starting source byte with the resulting pixel position.
                    var calculatedStartingSourceByte = (((int)sourceWidth * clampedSourcePixelY) + clampedSourcePixelX) * bytesPerPixel;

                    // Calculate starting face byte with the pixel offset.
                    var calculatedStartingFaceByte = ((y * sampleWidth) + x) * bytesPerPixel;

                    // Copy the pixel.
                    for (int byteOffset = 0; byteOffset < bytesPerPixel; byteOffset++)
                    {
                        faceBytes[calculatedStartingFaceByte + byteOffset] = sourceBytes[calculatedStartingSourceByte + byteOffset];
                    }

                    // Increase the processed pixel count.
                    face.processedPixels++;

                    // Update the status every 100,000 pixels.
                    if (++sampleCount % 100000 == 0)
                    {
                        OnUpdated(new UpdateStatusEventArgs(faces));
                        face.processingTime = timer.ElapsedMilliseconds;
                    }
                }
            });
            // Create the final bitmap, resize it, and save the results.
            // The face buffer is larger than the samples, so only their rectangle is read from its start.
            renderTarget.SetPixelBytes(faceBytes, 0, 0, sampleWidth, sampleHeight);
            // The output size comes from the face bitmap, not from GetFaceDimension.
            var outputRenderTarget = new CanvasRenderTarget(renderTarget.Device, face.bitmap.SizeInPixels.Width, face.bitmap.SizeInPixels.Height, 96);
            using (var ds = outputRenderTarget.CreateDrawingSession())
            {
                var interpolationMode = CanvasImageInterpolation.HighQualityCubic;
                // Cubic is picked when either sampled side is smaller than the output side;
                // otherwise HighQualityCubic is kept.
                if (sampleHeight < outputRenderTarget.SizeInPixels.Height || sampleWidth < outputRenderTarget.SizeInPixels.Width)
                {
                    // We are scaling up.
                    interpolationMode = CanvasImageInterpolation.Cubic;
                }

                ds.DrawImage(renderTarget, new Rect(0, 0, outputRenderTarget.Size.Width, outputRenderTarget.Size.Height), new Rect(0, 0, renderTarget.SizeInPixels.Width, renderTarget.SizeInPixels.Height), 1, interpolationMode);
            }

            // Show the result in the face bitmap that the face canvas draws.
            face.bitmap.CopyPixelsFromBitmap(outputRenderTarget);

            // Get a new file for this.
            var renderStorageFile = await outputFolder.CreateFileAsync(face.fileName, CreationCollisionOption.ReplaceExisting);

            // Open an IRandomAccessStream for it and save.
            using (var fileStream = await renderStorageFile.OpenAsync(Windows.Storage.FileAccessMode.ReadWrite))
            {
                await outputRenderTarget.SaveAsync(fileStream, outputConfiguration.GetFileFormat());
                // For reasons related to WebP, we have to dispose the stream before we finish dealing with it.
                fileStream.Dispose();
            }
            
            renderTarget.Dispose();
            outputRenderTarget.Dispose();
        }

        /// <summary>
        /// Inclusive on both ends: returns min when below it and max when above it.
        /// </summary>
        public static int Clamp(int value, int min, int max)
        {
            if (value < min)
            {
                return min;
            }

            if (value > max)
            {
                return max;
            }

            return value;
        }

        /// <summary>
        /// Only drops the byte array references; the bitmaps are not disposed here.
        /// </summary>
        public void Dispose()
        {
            this.faceBytes = null;
            this.sourceBytes = null;
        }

        /// <summary>
        /// With supersampling, the device's largest bitmap side, capped at 16384; without, the face
        /// bitmap's own side.
        /// </summary>
        public static int GetSupersampledDimension(CanvasBitmap bitmap, OutputConfiguration outputConfiguration)
        {
            if (!outputConfiguration.supersample)
            {
                return (int)bitmap.SizeInPixels.Width;
            }

            return Math.Min(bitmap.Device.MaximumBitmapSizeInPixels, 16384);
        }

        /// <summary>
        /// A configured face size above zero takes priority; otherwise a quarter of the bitmap
        /// width rounded up, e.g. 4098 wide gives 1025.
        /// </summary>
        public static int GetFaceDimension(CanvasBitmap bitmap, OutputConfiguration outputConfiguration)
        {
            if (outputConfiguration.GetFaceSize() > 0)
            {
                return outputConfiguration.GetFaceSize();
            }

            return (int) Math.Ceiling(bitmap.SizeInPixels.Width / 4f);
        }
    }

}
