/*
 * Renders small synthetic panoramas through Renderer into a temporary folder, then checks the
 * files it writes, the face bitmaps and its progress events. Each test gets its own folder, a
 * device capped at 64-pixel bitmaps and six face slots, and Dispose deletes the folder afterwards.
 * A test builds a Renderer with MakeRenderer, may attach an Updated handler to record totals or
 * progress or to cancel, and then awaits GenerateFaces.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Graphics.Canvas;
using StbImageSharp;
using Windows.Graphics.DirectX;
using Windows.Storage;
using Xunit;

namespace Cubemap.Tests
{
    public sealed class RendererTests : IDisposable
    {
        // Each face's colour (R, G, B) where the panorama looks in that face's direction.
        private static readonly Dictionary<string, byte[]> Colours = new Dictionary<string, byte[]>
        {
            { "front", new byte[] { 255, 0, 0 } },
            { "right", new byte[] { 0, 255, 0 } },
            { "back", new byte[] { 0, 0, 255 } },
            { "left", new byte[] { 255, 255, 0 } },
            { "top", new byte[] { 255, 0, 255 } },
            { "bottom", new byte[] { 0, 255, 255 } },
        };

        /// <summary>
        /// xUnit creates a new instance for each test, so each test starts with its own empty
        /// folder.
        /// </summary>
        private readonly string folder = Directory.CreateTempSubdirectory("cubemap").FullName;
        /// <summary>
        /// This cap sets the supersampled sample size: 64 gives 64 x 64 samples per face.
        /// </summary>
        private readonly CanvasDevice device = new CanvasDevice { MaximumBitmapSizeInPixels = 64 };
        /// <summary>
        /// MakeRenderer fills these, so a test can read the face bitmaps back after rendering.
        /// </summary>
        private readonly CanvasBitmap[] faces = new CanvasBitmap[6];

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        // A panorama as CanvasBitmap.LoadAsync gives one (B8G8R8A8): the top and bottom quarters of the
        // rows in the top and bottom colours, and between them a quarter of the columns for each side
        // face, centred on its longitude (front on the seam, right, back and left a quarter turn apart).
        private CanvasBitmap Panorama(int width, int height)
        {
            var sides = new[] { "front", "right", "back", "left" };
            var bytes = new byte[width * height * 4];
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    // Example at 64 x 32: rows 0-7 are top and rows 24-31 are bottom. The +8 shift
                    // makes ((x + 8) % 64) / 16 equal 0 (front) for x 56-63 and 0-7, 1 (right) for
                    // 8-23, 2 (back) for 24-39 and 3 (left) for 40-55.
                    var face = y < height / 4 ? "top" : y >= height * 3 / 4 ? "bottom" : sides[((x + (width / 8)) % width) / (width / 4)];
                    var i = ((y * width) + x) * 4;
                    // Written as B, G, R, A, the reverse of the Colours entries, to match
                    // B8G8R8A8.
                    bytes[i] = Colours[face][2];
                    bytes[i + 1] = Colours[face][1];
                    bytes[i + 2] = Colours[face][0];
                    bytes[i + 3] = 255;
                }
            }

            return CanvasBitmap.CreateFromBytes(device, bytes, width, height, DirectXPixelFormat.B8G8R8A8UIntNormalized);
        }

        // Joins a Renderer as MainPage does: square face render targets of GetFaceDimension pixels, and one
        // face buffer sized for the device's largest bitmap.
        private async Task<Renderer> MakeRenderer(OutputConfiguration configuration, CancellationToken token, int width = 64, int height = 32)
        {
            var panorama = Panorama(width, height);
            // With the default 64-pixel width and native size this is 64 / 4 = 16.
            var dimension = Renderer.GetFaceDimension(panorama, configuration);
            for (int i = 0; i < 6; i++)
            {
                faces[i] = new CanvasRenderTarget(device, dimension, dimension, 96);
            }

            // Holds MaximumBitmapSizeInPixels squared pixels of 4 bytes each, so any change to the
            // cap must come before this call.
            var faceBytes = new byte[device.MaximumBitmapSizeInPixels * device.MaximumBitmapSizeInPixels * 4];
            var outputFolder = await StorageFolder.GetFolderFromPathAsync(folder);
            return new Renderer(panorama, panorama.GetPixelBytes(), faceBytes, outputFolder, configuration, faces[0], faces[1], faces[2], faces[3], faces[4], faces[5], token);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public async Task GenerateFacesWritesEachFaceUnderItsNameInTheChosenFormatAndSize(bool supersample)
        {
            // Camel naming on pano.jpg gives names such as panoFront, and BMP encoding lets the
            // test check the "BM" header.
            var configuration = new OutputConfiguration { naming = "outputNamingItemCamel", encoding = "outputEncodingItemBmp", size = "outputSizeItemNative", supersample = supersample, filename = "pano.jpg" };
            var renderer = await MakeRenderer(configuration, CancellationToken.None);

            await renderer.GenerateFaces();

            Assert.Equal(6, Directory.GetFiles(folder).Length);
            var index = 0;
            foreach (var face in Colours.Keys)
            {
                // Builds the camel name, for example front becomes panoFront.bmp.
                var bytes = File.ReadAllBytes(Path.Combine(folder, "pano" + char.ToUpper(face[0]) + face.Substring(1) + ".bmp"));
                Assert.Equal("BM", System.Text.Encoding.ASCII.GetString(bytes, 0, 2));
                var image = ImageResult.FromMemory(bytes, ColorComponents.RedGreenBlueAlpha);
                // The native face of a 64-pixel-wide panorama: 64 / 4 = 16.
                Assert.Equal((16, 16), (image.Width, image.Height));
                // Byte offset of pixel (8, 8) in a 16-pixel-wide, 4-byte image, the face's centre,
                // where it looks straight along its direction.
                var centre = ((8 * 16) + 8) * 4;
                Assert.Equal(Colours[face], image.Data.AsSpan(centre, 3).ToArray());
                // The face bitmap, which the app's face canvas draws, holds the same face (B8G8R8A8).
                var shown = faces[index++].GetPixelBytes();
                // Reversed from B, G, R to R, G, B to compare with Colours.
                Assert.Equal(Colours[face], new[] { shown[centre + 2], shown[centre + 1], shown[centre] });
            }
        }

        /// <summary>
        /// Without supersampling each face is sampled at its own 16 x 16 size; with it, at the
        /// device's 64 x 64 cap.
        /// </summary>
        [Theory]
        [InlineData(false, 16 * 16)]
        [InlineData(true, 64 * 64)]
        public async Task SupersamplingSamplesAtTheDeviceMaximumAndOtherwiseAtTheFaceSize(bool supersample, int samples)
        {
            var renderer = await MakeRenderer(new OutputConfiguration { size = "outputSizeItemNative", supersample = supersample }, CancellationToken.None);
            var totals = new List<int>();
            // Keeps only the latest update's totals, one per face.
            renderer.Updated += (sender, e) => totals = e.faces.ConvertAll(face => face.totalPixels);

            await renderer.GenerateFaces();

            Assert.All(totals, total => Assert.Equal(samples, total));
        }

        [Fact]
        public async Task ProgressDuringASupersampledFaceStaysBelowItsTotal()
        {
            // Raising the cap before MakeRenderer makes each face 400 x 400 = 160000 samples, and
            // the test expects the first update to arrive while the first face is still in
            // progress.
            device.MaximumBitmapSizeInPixels = 400;
            var renderer = await MakeRenderer(new OutputConfiguration { size = "outputSizeItemNative", supersample = true }, CancellationToken.None);
            // -1 means no update has been seen yet, so only the first update is recorded.
            var first = (processed: -1, total: -1);
            renderer.Updated += (sender, e) =>
            {
                if (first.processed < 0)
                {
                    first = (e.faces[0].processedPixels, e.faces[0].totalPixels);
                }
            };

            await renderer.GenerateFaces();

            Assert.InRange(first.processed, 1, first.total - 1);
        }

        [Fact]
        public async Task AnOddSampleSizeOnAnEvenHeightStaysInsideTheSource()
        {
            // A 100 x 50 panorama gives a native face of 100 / 4 = 25, odd on an even height; the
            // run must still finish and write all six files.
            var renderer = await MakeRenderer(new OutputConfiguration { size = "outputSizeItemNative", supersample = false }, CancellationToken.None, 100, 50);

            await renderer.GenerateFaces();

            Assert.Equal(6, Directory.GetFiles(folder).Length);
        }

        [Fact]
        public async Task CancellingFromTheFirstUpdateLeavesOneFaceWritten()
        {
            using (var cancellation = new CancellationTokenSource())
            {
                var renderer = await MakeRenderer(new OutputConfiguration { size = "outputSizeItemNative" }, cancellation.Token);
                // Cancels at the first update, which the test expects to come after the first face
                // has been written.
                renderer.Updated += (sender, e) => cancellation.Cancel();

                await renderer.GenerateFaces();

                // With no naming or encoding set, the only file is the first face under face-only
                // naming as PNG.
                Assert.Equal(new[] { "front.png" }, Array.ConvertAll(Directory.GetFiles(folder), Path.GetFileName));
            }
        }
    }
}
