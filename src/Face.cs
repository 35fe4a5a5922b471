/*
 * Describes one cube face for the panorama-to-cubemap renderer: its side name, its grid position
 * in the layout, its target bitmap, its output file name and its progress counters. Renderer
 * builds six of them and calls GetOrientation for every sample to turn a face-local point into a
 * direction, which it then converts to latitude and longitude. While sampling, Renderer also
 * updates the counters.
 */
using Microsoft.Graphics.Canvas;
using System;
using Windows.Graphics.Imaging;

namespace Cubemap
{ 
        public sealed class Face : IDisposable
	{
            public string name
            {
                get;
                set; // Indicates which side of the cube this face maps to.

            }

            public int x
            {
                get;
                set; //The face's X coordinate in the chosen layout.
            }

            public int y
            {
                get;
                set; //The face's Y coordinate in the chosen layout.
            }

            /// <summary>
            /// Sets the output size, and Renderer copies the finished face back into this bitmap.
            /// </summary>
            public CanvasBitmap bitmap
            {
                get;
                set;
            }

            // The following information is for UI feedback and optimization:

            public string fileName
            {
                get;
                set;
            }

            public string dimensions
            {
                get;
                set;
            }

            /// <summary>
            /// Starts as the bitmap's width times height. With supersampling, Renderer replaces it
            /// with its larger sample count.
            /// </summary>
            public int totalPixels
            {
                get;
                set;
            }

            public int processedPixels
            {
                get;
                set;
            }

            /// <summary>
            /// Milliseconds since the face started, refreshed only every 100,000 samples.
            /// </summary>
            public long processingTime
            {
                get;
                set;
            }

            /// <summary>
            /// Dimensions are taken from the bitmap at construction and are not refreshed if bitmap
            /// is later replaced; totalPixels too, until the Renderer sets it to the samples the face takes.
            /// </summary>
            public Face(string name, int x, int y, CanvasBitmap bitmap, OutputConfiguration outputConfiguration)
            {
                this.name = name;
                this.x = x;
                this.y = y;
                this.bitmap = bitmap;
                // Built by the configuration's helper from the side name and the configured base
                // file name.
                this.fileName = outputConfiguration.GetOutputFileName(name, outputConfiguration.filename);
                // For a 1024 by 1024 bitmap this reads "1024×1024".
                this.dimensions = string.Format("{0}×{1}", bitmap.SizeInPixels.Width, bitmap.SizeInPixels.Height);
                this.totalPixels = (int) (bitmap.SizeInPixels.Width * bitmap.SizeInPixels.Height);
                this.processedPixels = 0;
                this.processingTime = 0;
            }

            /// <summary>
            /// Only drops the reference; this call does not dispose the CanvasBitmap.
            /// </summary>
            public void Dispose()
            {
                bitmap = null;
            }


            /// <summary>
            /// Expects x and y in -1..1 across the face; Renderer passes pixel centres. One
            /// component is fixed at ±1, and the result is not normalized: its length is 1 at the
            /// centre and √3 at a corner.
            /// </summary>
            public Vector3 GetOrientation(double x, double y)
            {
                Vector3 returnValue = new Vector3();
                // The match is exact and case-sensitive. Any other name leaves all three
                // components at zero.
                switch (name)
                {
                    // The front centre (0, 0) gives (-1, 0, 0), and a larger y points lower
                    // because z is -y.
                    case "front":
                        returnValue.x = -1;
                        returnValue.y = -x;
                        returnValue.z = -y;
                        break;
                    case "back":
                        returnValue.x = 1;
                        returnValue.y = x;
                        returnValue.z = -y;
                        break;
                    case "left":
                        returnValue.x = -x;
                        returnValue.y = 1;
                        returnValue.z = -y;
                        break;
                    case "right":
                        returnValue.x = x;
                        returnValue.y = -1;
                        returnValue.z = -y;
                        break;
                    case "top":
                        returnValue.x = -y;
                        returnValue.y = -x;
                        returnValue.z = 1;
                        break;
                    case "bottom":
                        returnValue.x = y;
                        returnValue.y = -x;
                        returnValue.z = -1;
                        break;
                }
                return returnValue;
            }


    }
}
