/*
 * Checks OutputConfiguration's file names, extensions, file formats and face sizes,
 * Renderer.GetFaceDimension, and the round trip of settings through the app's local settings. Each
 * test sets the fields it needs directly on a new configuration. The two settings tests clear the
 * local settings first, because those are kept in memory for the life of the process and every
 * test in the run shares them.
 */
using Microsoft.Graphics.Canvas;
using Windows.Graphics.DirectX;
using Windows.Storage;
using Xunit;

namespace Cubemap.Tests
{
    public sealed class OutputConfigurationTests
    {
        /// <summary>
        /// An unrecognised naming value is expected to give the same name as the face-only naming.
        /// </summary>
        [Theory]
        [InlineData("outputNamingItemDotLower", "pano.left.jpg")]
        [InlineData("outputNamingItemCamel", "panoLeft.jpg")]
        [InlineData("outputNamingItemUnderscore", "pano_left.jpg")]
        [InlineData("outputNamingItemFaceOnly", "left.jpg")]
        [InlineData("outputNamingItemUnknown", "left.jpg")]
        public void GetOutputFileNameFillsTheChosenNaming(string naming, string expected)
        {
            // JPEG encoding makes each expected name end in .jpg: the source's own .png extension
            // is dropped, leaving only its "pano" stem.
            var configuration = new OutputConfiguration { naming = naming, encoding = "outputEncodingItemJpg" };

            Assert.Equal(expected, configuration.GetOutputFileName("left", "pano.png"));
        }

        [Fact]
        public void InvertSwapsOnlyTheLeftAndRightNames()
        {
            // No encoding is set, so names fall back to the png extension, as the null case in
            // ExtensionAndFormatAgree also expects.
            var configuration = new OutputConfiguration { naming = "outputNamingItemFaceOnly", invert = true };

            Assert.Equal("right.png", configuration.GetOutputFileName("left", "pano.png"));
            Assert.Equal("left.png", configuration.GetOutputFileName("right", "pano.png"));
            Assert.Equal("front.png", configuration.GetOutputFileName("front", "pano.png"));
        }

        /// <summary>
        /// A null encoding, which is what a load of never-saved settings gives, falls back to PNG.
        /// </summary>
        [Theory]
        [InlineData("outputEncodingItemPng", "png", CanvasBitmapFileFormat.Png)]
        [InlineData("outputEncodingItemJpg", "jpg", CanvasBitmapFileFormat.Jpeg)]
        [InlineData("outputEncodingItemBmp", "bmp", CanvasBitmapFileFormat.Bmp)]
        [InlineData(null, "png", CanvasBitmapFileFormat.Png)]
        public void ExtensionAndFormatAgree(string encoding, string extension, CanvasBitmapFileFormat format)
        {
            var configuration = new OutputConfiguration { encoding = encoding };

            Assert.Equal((extension, format), (configuration.GetFileExtension(), configuration.GetFileFormat()));
        }

        [Fact]
        public void AFixedSizeWinsAndNativeIsAQuarterOfTheWidthRoundedUp()
        {
            // A 4098 x 1 bitmap of zero bytes, where only the width matters.
            var bitmap = CanvasBitmap.CreateFromBytes(new CanvasDevice(), new byte[4098 * 4], 4098, 1, DirectXPixelFormat.B8G8R8A8UIntNormalized);

            Assert.Equal(512, Renderer.GetFaceDimension(bitmap, new OutputConfiguration { size = "outputSizeItemFixed512" }));
            Assert.Equal(-1, new OutputConfiguration { size = "outputSizeItemNative" }.GetFaceSize());
            // Native size reads as -1 from GetFaceSize, and GetFaceDimension then uses a quarter
            // of the width: 4098 / 4 = 1024.5, rounded up to 1025.
            Assert.Equal(1025, Renderer.GetFaceDimension(bitmap, new OutputConfiguration { size = "outputSizeItemNative" }));
        }

        [Fact]
        public void SettingsNeverSavedLoadAsTheDefaults()
        {
            // Clearing first keeps choices saved by another test in the shared settings from being
            // loaded here.
            ApplicationData.Current.LocalSettings.Values.Clear();
            var configuration = new OutputConfiguration();

            configuration.LoadConfiguration();

            // Naming, encoding and size stay null; supersample loads as on and invert as off.
            Assert.Equal((null, null, null, true, false), (configuration.naming, configuration.encoding, configuration.size, configuration.supersample, configuration.invert));
            var bitmap = CanvasBitmap.CreateFromBytes(new CanvasDevice(), new byte[4098 * 4], 4098, 1, DirectXPixelFormat.B8G8R8A8UIntNormalized);
            // A null size behaves as native and gives 1025 again.
            Assert.Equal(1025, Renderer.GetFaceDimension(bitmap, configuration));
        }

        [Fact]
        public void SavedChoicesAreRestoredAtTheNextLoad()
        {
            ApplicationData.Current.LocalSettings.Values.Clear();
            // Every field is set away from its default, so the test checks that each one is
            // restored.
            new OutputConfiguration { naming = "outputNamingItemCamel", encoding = "outputEncodingItemJpg", size = "outputSizeItemFixed1024", supersample = false, invert = true }.SaveConfiguration();
            var configuration = new OutputConfiguration();

            configuration.LoadConfiguration();

            Assert.Equal(("outputNamingItemCamel", "outputEncodingItemJpg", "outputSizeItemFixed1024", false, true), (configuration.naming, configuration.encoding, configuration.size, configuration.supersample, configuration.invert));
        }
    }
}
