/*
 * Persists output choices to the app's local settings and turns them into a file extension, a
 * Win2D bitmap format, a face size and per-face file names. SaveConfiguration and
 * LoadConfiguration share the settings container taken at construction and use the same key names,
 * so a value saved under one key is read back under it. The filename property is never saved or
 * loaded. GetOutputFileName calls GetFileExtension, so names and the chosen encoding stay in step.
 */
using Microsoft.Graphics.Canvas;
using System;
using System.IO;
using System.Text.RegularExpressions;
using Windows.Storage;

namespace Cubemap
{
    public sealed class OutputConfiguration
    {
        public string encoding { set; get; }
        public string filename { set; get; }
        public string naming { set; get; }
        public string size { set; get; }
        public bool supersample { set; get; }
        public bool invert { set; get; }
        /// <summary>
        /// Fetched once in the constructor; Save and Load only work through this container.
        /// </summary>
        private Windows.Storage.ApplicationDataContainer localSettings;

        public OutputConfiguration()
        {
            this.localSettings = Windows.Storage.ApplicationData.Current.LocalSettings;
        }

        public void SaveConfiguration()
        {
            localSettings.Values["naming"] = this.naming;
            localSettings.Values["encoding"] = this.encoding;
            localSettings.Values["size"] = this.size;
            localSettings.Values["supersample"] = this.supersample;
            localSettings.Values["invert"] = this.invert;
        }


        public void LoadConfiguration()
        {
            this.naming = (localSettings.Values["naming"] != null) ? localSettings.Values["naming"].ToString() : null;
            this.encoding = (localSettings.Values["encoding"] != null) ? localSettings.Values["encoding"].ToString() : null;
            this.size = (localSettings.Values["size"] != null) ? localSettings.Values["size"].ToString() : null;
            // Unlike the string settings, which become null when their key is missing, a missing
            // supersample falls back to true and a missing invert to false.
            this.supersample = (localSettings.Values["supersample"] != null) ? Convert.ToBoolean(localSettings.Values["supersample"]) : true;
            this.invert = localSettings.Values["invert"] != null ? Convert.ToBoolean(localSettings.Values["invert"]) : false;
        }

        public string GetFileExtension()
        {
            // A null or unrecognised encoding falls back to png, as in GetFileFormat, so the
            // extension and the written format match for every value.
            switch (this.encoding)
            {
                case "outputEncodingItemPng":
                    return "png";
                case "outputEncodingItemJpg":
                    return "jpg";
                case "outputEncodingItemBmp":
                    return "bmp";
                default:
                    return "png";
            }
        }

        public CanvasBitmapFileFormat GetFileFormat()
        {
            switch (this.encoding)
            {
                case "outputEncodingItemPng":
                    return CanvasBitmapFileFormat.Png;
                case "outputEncodingItemJpg":
                    return CanvasBitmapFileFormat.Jpeg;
                case "outputEncodingItemBmp":
                    return CanvasBitmapFileFormat.Bmp;
                default:
                    return CanvasBitmapFileFormat.Png;
            }
        }

        public int GetFaceSize()
        {
            // Takes the first run of digits, so "1024 x 1024" gives 1024. Text with no digits, or
            // no size at all, gives -1.
            if (int.TryParse(Regex.Match(this.size ?? "", @"\d+").Value, out int result))
            {
                return result;
            }
            else
            {
                return -1;
            }
        }

        public string GetOutputFileName(string face, string fileName)
        {
            string ret = "";
            // Only left and right swap; any other face name passes through unchanged.
            if (this.invert)
            {
                if (face == "left")
                {
                    face = "right";
                }
                else if (face == "right")
                {
                    face = "left";
                }
            }
            // A null or unrecognised naming value gets the face-only template.
            switch (this.naming)
            {
                case "outputNamingItemCamel":
                    ret = "[name][Face].[ext]";
                    break;
                case "outputNamingItemUnderscore":
                    ret = "[name]_[face].[ext]";
                    break;
                case "outputNamingItemDotLower":
                    ret = "[name].[face].[ext]";
                    break;
                case "outputNamingItemFaceOnly":
                    ret = "[face].[ext]";
                    break;
                default:
                    ret = "[face].[ext]";
                    break;
            }

            ret = ret.Replace("[ext]", GetFileExtension());
            ret = ret.Replace("[face]", face);
            // Upper-cases the first letter, so "left" becomes "Left"; face must be non-empty or
            // indexing its first character throws.
            ret = ret.Replace("[Face]", char.ToUpper(face[0]) + face.Substring(1));
            // Drops the directory and the last extension: with camel naming, png encoding and
            // "pano.jpg", face "left" gives "panoLeft.png", or "panoRight.png" when invert is set.
            ret = ret.Replace("[name]", Path.GetFileNameWithoutExtension(fileName));
            return ret;
        }

        public sealed override string ToString()
        {
            // Doubled braces print as literal braces; filename, supersample and invert are not
            // included.
            return String.Format("{{encoding: {0}, naming: {1}, size: {2}}}", this.encoding, this.naming, this.size);
        }
    }
}
