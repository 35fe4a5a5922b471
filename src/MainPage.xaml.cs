using System;
using System.Linq;
using Windows.Foundation;
using Windows.Storage;
using Windows.Storage.FileProperties;
using Windows.Storage.Pickers;
using System.Threading.Tasks;
using Microsoft.Graphics.Canvas;
using System.Threading;
using Windows.Graphics.Imaging;
using Windows.Storage.Streams;
using System.Diagnostics;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml;
using System.Collections.Generic;
using Microsoft.Graphics.Canvas.UI.Xaml;
using Microsoft.Graphics.Canvas.UI;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.ApplicationModel.Core;
using Windows.System;
using Windows.UI;
using Windows.UI.Core;
using Windows.UI.Popups;
using Windows.UI.Xaml.Media;
using Windows.System.Profile;
using Windows.UI.ViewManagement;

namespace Cubemap
{
    public sealed partial class MainPage : Page
    {
        public CanvasBitmap bitmapImage;
        public StorageFolder outputFolder;
        OutputConfiguration outputConfiguration;
        public byte[] bitmapBytes;
        public byte[] faceBytes;
        
        public CanvasBitmap faceFrontBitmap;
        public CanvasBitmap faceRightBitmap;
        public CanvasBitmap faceBackBitmap;
        public CanvasBitmap faceLeftBitmap;
        public CanvasBitmap faceTopBitmap;
        public CanvasBitmap faceBottomBitmap;

        private CanvasControl[] faceCanvasControls;
        private CanvasBitmap[] faceCanvasBitmaps;
        private TextBlock[] faceOutputDetails;
        private ProgressBar[] faceProgressBars;

        private CancellationTokenSource cancellationTokenSource;
        private CanvasBitmap preview;

        public MainPage()
        {
            this.InitializeComponent();
            // Windows applies the preferred launch size when the app window is created at launch,
            // not to the window that is already open.
            ApplicationView.PreferredLaunchViewSize = new Size(1280, 902);
            ApplicationView.PreferredLaunchWindowingMode = ApplicationViewWindowingMode.PreferredLaunchViewSize;

            this.LogToUi("Initializing... OK.");

            // This reserves 1 GiB (1024 * 1024 * 1024 = 1,073,741,824 bytes) once at startup and
            // hands it to every Renderer as the face buffer, so each run needs no new allocation.
            faceBytes = new byte[1024 * 1024 * 1024];
            this.LogToUi($"Successfully acquired {faceBytes.Length} bytes for canvas.");

            // Load or create user program configuration.
            outputConfiguration = new OutputConfiguration();
            // The configuration lives in LocalSettings; the folder logged below is the roaming one.
            outputConfiguration.LoadConfiguration();

            // Assign saved input to screen inputs.
            if (outputConfiguration.encoding != null)
            {
                // FindName resolves the saved string against x:Name values in MainPage.xaml, e.g.
                // "outputEncodingItemPng". A renamed item leaves the cast null and clears the
                // selection.
                ComboBoxItem encoding = (ComboBoxItem)this.FindName(outputConfiguration.encoding);
                this.outputEncodingComboBox.SelectedItem = encoding;
            }

            if (outputConfiguration.naming != null)
            {
                ComboBoxItem naming = (ComboBoxItem)this.FindName(outputConfiguration.naming);
                this.outputNamingComboBox.SelectedItem = naming;
            }

            if (outputConfiguration.size != null)
            {
                ComboBoxItem size = (ComboBoxItem)this.FindName(outputConfiguration.size);
                this.outputSizeComboBox.SelectedItem = size;
            }

            this.supersamplingToggle.IsOn = outputConfiguration.supersample;
            this.invertToggle.IsOn = outputConfiguration.invert;

            this.LogToUi($"Configuration location: \n{ApplicationData.Current.RoamingFolder.Path}");

            // The order Front, Right, Back, Left, Top, Bottom is shared by all three face arrays.
            // UpdateUI indexes faceOutputDetails by position in e.faces, so these arrays must stay
            // in the same order as the faces the Renderer reports.
            this.faceCanvasControls = new CanvasControl[6]
            {
                faceFrontCanvasControl,
                faceRightCanvasControl,
                faceBackCanvasControl,
                faceLeftCanvasControl,
                faceTopCanvasControl,
                faceBottomCanvasControl
            };

            this.faceOutputDetails = new TextBlock[6]
            {
                faceFrontOutputDetails,
                faceRightOutputDetails,
                faceBackOutputDetails,
                faceLeftOutputDetails,
                faceTopOutputDetails,
                faceBottomOutputDetails
            };

            this.faceProgressBars = new ProgressBar[6]
            {
                faceFrontCanvasProgress,
                faceRightCanvasProgress,
                faceBackCanvasProgress,
                faceLeftCanvasProgress,
                faceTopCanvasProgress,
                faceBottomCanvasProgress
            };

            // The log ScrollViewer starts Visible in XAML, so this first toggle collapses it; F12
            // brings it back.
            ToggleDebug();
            this.HideCanvases();
            this.ShowPreviewCanvas();

            // Set the dynamic messaging for the supported maximum image size.
            imageSourceInformation.Text = $"For best results, use a high resolution image with a width equal to twice that of height. Maximum image width is {CanvasDevice.GetSharedDevice().MaximumBitmapSizeInPixels.ToString("N0")} pixels.";
            
            // Set the state of the generate button.
            this.ShowEnabledGenerateButton();
        }

        // Simple utility to toggle the log box on or off.
        private void ToggleDebug()
        {
            // Each call flips the log between Visible and Collapsed.
            if (logTextScrollViewer.Visibility == Visibility.Collapsed)
            {
                this.logTextScrollViewer.Visibility = Visibility.Visible;
                this.LogToUi("Debug is active. Press F12 to close.");
            }
            else
            {
                this.logTextScrollViewer.Visibility = Visibility.Collapsed;
            }
        }
        
        // Set visibility of generate button.
        private void ShowEnabledGenerateButton()
        {
            this.generateButton.Visibility = Visibility.Visible;
            this.generateButton.IsEnabled = true;

            this.cancelButton.Visibility = Visibility.Collapsed;
            this.cancelButton.IsEnabled = false;
        }

        // Set visibility of generate button.
        private void ShowDisabledGenerateButton()
        {
            this.generateButton.Visibility = Visibility.Visible;
            this.generateButton.IsEnabled = false;

            this.cancelButton.Visibility = Visibility.Collapsed;
            this.cancelButton.IsEnabled = false;
        }

        // Set visibility of cancel button.
        private void ShowEnabledCancelButton()
        {
            this.generateButton.Visibility = Visibility.Collapsed;
            this.generateButton.IsEnabled = false;

            this.cancelButton.Visibility = Visibility.Visible;
            this.cancelButton.IsEnabled = true;

            // Forces a new layout pass so the swap between the two buttons takes effect
            // immediately.
            this.generateButton.InvalidateArrange();
            this.cancelButton.InvalidateArrange();
        }

        // Hide source image and face canvases.
        public void HideCanvases()
        {
            this.imageSourceCanvasControl.Visibility = Visibility.Collapsed;
            this.imageSourceInformation.Visibility = Visibility.Collapsed;

            foreach (CanvasControl canvas in faceCanvasControls)
            {
                canvas.Visibility = Visibility.Collapsed;
            }

            foreach (TextBlock textBlock in faceOutputDetails)
            {
                textBlock.Visibility = Visibility.Collapsed;
            }

            foreach (ProgressBar progressBar in faceProgressBars)
            {
                progressBar.Visibility = Visibility.Collapsed;
            }
        }

        // Show face canvases.
        public void ShowFaceCanvases()
        {
            foreach (CanvasControl canvas in faceCanvasControls)
            {
                canvas.Visibility = Visibility.Visible;
            }

            foreach (TextBlock textBlock in faceOutputDetails)
            {
                textBlock.Visibility = Visibility.Visible;
            }

            foreach (ProgressBar progressBar in faceProgressBars)
            {
                progressBar.Visibility = Visibility.Visible;
            }
        }

        // Show processing preview canvas.
        public void ShowPreviewCanvas()
        {
            // Link up both views.
            this.imageSourceCanvasControl.Visibility = Visibility.Visible;
            this.imageSourceInformation.Visibility = Visibility.Visible;
        }

        // Load image from source into a canvas bitmap, this.imageSourceCanvasControl.
        private async void SelectImageSource()
        {
            FileOpenPicker picker = new FileOpenPicker();

            picker.ViewMode = PickerViewMode.Thumbnail;
            picker.SuggestedStartLocation = PickerLocationId.PicturesLibrary;
            picker.FileTypeFilter.Add(".jpg");
            picker.FileTypeFilter.Add(".jpeg");
            picker.FileTypeFilter.Add(".png");
            picker.FileTypeFilter.Add(".bmp");

            StorageFile file = await picker.PickSingleFileAsync();

            if (file != null)
            {
                this.LogToUi($"Attempting to load file, {file.Name}.");
                this.HideCanvases();
                this.ShowPreviewCanvas();
                this.imageSourceTextBox.Text = file.Path;

                // The stream is disposed once the bitmap and file details have been read.
                using (IRandomAccessStream fileStream = await file.OpenAsync(FileAccessMode.Read))
                {
                    try
                    {
                        // The bitmap is loaded on the preview control's device so the control can
                        // draw it beside the face bitmaps made on that device.
                        this.bitmapImage = await CanvasBitmap.LoadAsync(this.imageSourceCanvasControl, fileStream);
                        // The pixel bytes are copied out here because the Renderer works on the
                        // byte array, not on the GPU bitmap.
                        this.bitmapBytes = bitmapImage.GetPixelBytes();
                        this.LogToUi($"{file.Name} loaded, rendering preview.");
                    }
                    catch
                    {
                        // The dialog and the log share one message. Returning here leaves
                        // bitmapImage as it was before this load.
                        var md = new MessageDialog($"Failed to load {file.Name}. Sorry about that. Likely, one of two issues has occurred: (1) the image source is larger than {this.imageSourceCanvasControl.Device.MaximumBitmapSizeInPixels} pixels wide or (2) the application ran out of memory.");
                        this.LogToUi($"Failed to load {file.Name}. Sorry about that. Likely, one of two issues has occurred: (1) the image source is larger than {this.imageSourceCanvasControl.Device.MaximumBitmapSizeInPixels} pixels wide or (2) the application ran out of memory.");

                        await md.ShowAsync();
                        return;
                    }

                    // Reset UI form state.
                    this.imageSourceTextBox.IsEnabled = true;

                    // The chosen source file name is stored in the configuration.
                    outputConfiguration.filename = file.Name;

                    BasicProperties properties = await file.GetBasicPropertiesAsync();

                    // The size is converted from bytes to MiB with two decimals, e.g. 5,242,880
                    // bytes gives "5.00".
                    string fileSize = ((float)properties.Size / Math.Pow(1024, 2)).ToString("0.00");
                    this.imageSourceInformation.Text = $"File Name: {file.Name}\n" +
                             $"Directory: {file.Path.Replace(file.Name, "")}\n" +
                             $"Dimensions: {this.bitmapImage.SizeInPixels.Width} × {this.bitmapImage.SizeInPixels.Height}\n" +
                             $"Size: {fileSize} MB\n" +
                             $"Created: {file.DateCreated.ToString("yyyy-MM-dd HH:mm:ss")}\n" +
                             $"Modified: {properties.DateModified.ToString("yyyy-MM-dd HH:mm:ss")}";

                    this.imageSourceCanvasControl.Invalidate();
                }

                // A successful load re-enables Generate and clears the red border ValidateForm may
                // have set.
                this.ShowEnabledGenerateButton();
                // Clear error coloring on the input form.
                this.imageSourceTextBox.ClearValue(TextBox.BorderBrushProperty);
            }

        }

        // This is the only output right now, use the logTextBox text block.
        public void LogToUi(string message)
        {
            // No starting newline for first note.
            if (this.logTextBox.Text == "")
            {
                this.logTextBox.Text += $"{message}";
            }
            else
            {
                this.logTextBox.Text += $"\n{message}";
                this.logTextScrollViewer.UpdateLayout();
                // Scrolling to double.MaxValue pins the view to the newest line. UpdateLayout
                // first makes the new text's extent known.
                this.logTextScrollViewer.ChangeView(0.0f, double.MaxValue, 1.0f);
            }
            this.logTextBox.InvalidateArrange();
        }

        // Reads the current app memory usage and its limit.
        public void PrintMemoryUsage()
        {
            ulong memLimit = Windows.System.MemoryManager.AppMemoryUsageLimit;
            ulong memCurr = Windows.System.MemoryManager.AppMemoryUsage;
        }

        // The main program loop after generate button is pushed.
        private async void GenerateFiles()
        {
            // Bail if the form isn't filled out properly, no state changed made yet.
            if (this.outputFolder == null || this.bitmapImage == null)
            {
                this.ValidateForm();
            }
            else
            {
                this.LogToUi("At least one form field is not set. Please review file paths and change the output before executing a new cubemap rendering.");
                this.LogToUi("Clean half-rendered files from the output directory before refining changes made after running.");


                // The form's choices go to the configuration as the x:Name of each selected item, the
                // values the constructor restores with FindName at the next start.
                outputConfiguration.naming = ((ComboBoxItem)this.outputNamingComboBox.SelectedItem).Name;
                outputConfiguration.size = ((ComboBoxItem)this.outputSizeComboBox.SelectedItem).Name;
                outputConfiguration.encoding = ((ComboBoxItem)this.outputEncodingComboBox.SelectedItem).Name;
                outputConfiguration.supersample = this.supersamplingToggle.IsOn;
                outputConfiguration.invert = this.invertToggle.IsOn;
                outputConfiguration.SaveConfiguration();

                // The face bitmaps that the Renderer fills and the face canvases draw, on the preview
                // control's device, which every CanvasControl shares.
                int faceDimension = Renderer.GetFaceDimension(this.bitmapImage, outputConfiguration);
                this.faceFrontBitmap = new CanvasRenderTarget(this.imageSourceCanvasControl.Device, faceDimension, faceDimension, 96);
                this.faceRightBitmap = new CanvasRenderTarget(this.imageSourceCanvasControl.Device, faceDimension, faceDimension, 96);
                this.faceBackBitmap = new CanvasRenderTarget(this.imageSourceCanvasControl.Device, faceDimension, faceDimension, 96);
                this.faceLeftBitmap = new CanvasRenderTarget(this.imageSourceCanvasControl.Device, faceDimension, faceDimension, 96);
                this.faceTopBitmap = new CanvasRenderTarget(this.imageSourceCanvasControl.Device, faceDimension, faceDimension, 96);
                this.faceBottomBitmap = new CanvasRenderTarget(this.imageSourceCanvasControl.Device, faceDimension, faceDimension, 96);

                // The token source is disposed when generation ends. cancelButton_Click checks for
                // null before cancelling.
                using (this.cancellationTokenSource = new CancellationTokenSource())
                {
                    // Show the canvases that will render incomplete faces.
                    this.ShowFaceCanvases();
                    
                    this.ShowEnabledCancelButton();

                    Renderer renderer = new Renderer(
                        this.bitmapImage,
                        this.bitmapBytes,
                        this.faceBytes,
                        this.outputFolder,
                        this.outputConfiguration,
                        this.faceFrontBitmap,
                        this.faceRightBitmap,
                        this.faceBackBitmap,
                        this.faceLeftBitmap,
                        this.faceTopBitmap,
                        this.faceBottomBitmap,
                        cancellationTokenSource.Token
                    );
                    renderer.Updated += this.UpdateUI;

                    // The Renderer runs on a pool thread so the UI stays responsive. Awaiting it
                    // means the buttons and the message only reset after every face is done.
                    await Task.Run(() => renderer.GenerateFaces());
                    
                    this.LogToUi("Finished processing at: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    this.ShowEnabledGenerateButton();

                    this.ShowMessage();
                }
            }

        }

        // Calling the canvasbitmap invalidate methods don't work from other classes.
        // Passing non inherited classes that created canvas controls in XAML results in different 'this' states.
        // To force the draw call from the class that created / drew the
        // control, the invalidate method wrappers are on this class.
        // See https://docs.microsoft.com/en-us/windows/win32/api/d2d1_1/nf-d2d1_1-id2d1devicecontext-flush?redirectedfrom=MSDN
        // for more documentation on the Win2d interaction with direct x.
        public void InvalidateUI()
        {
            foreach (CanvasControl control in this.faceCanvasControls)
            {
                control.Invalidate();
            }
        }

        // Called by the Renderer class to update information about the faces on the UI.
        public async void UpdateUI(Object sender, UpdateStatusEventArgs e)
        {
            
            // UpdateUI is raised from the Renderer's pool thread, and XAML elements may only be
            // touched on the UI thread, so all the work is posted to the main view's dispatcher.
            await Windows.ApplicationModel.Core.CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
                this.InvalidateUI();

                int faceIndex = 0;
                foreach (Face face in e.faces)
                {
                    // The control name is built from the face name, e.g. "front" gives
                    // "faceFrontCanvasProgress". It must match an x:Name in MainPage.xaml, and an
                    // empty name throws on [0].
                    string progressBarName = $"face{Char.ToUpper(face.name[0])}{face.name.Substring(1)}CanvasProgress";
                    ProgressBar progressBar = (ProgressBar)this.FindName(progressBarName);

                    // The float cast prevents integer division. For example, 512 of 2048 pixels
                    // gives 25, and the value is clamped so it never passes the bar's Maximum of
                    // 100.
                    int progressValue = (int)Math.Round((float)face.processedPixels / face.totalPixels * 100);
                    progressValue = Math.Min((int)progressBar.Maximum, progressValue);

                    TimeSpan t = TimeSpan.FromMilliseconds(face.processingTime);
                    // This formats as minutes:seconds.milliseconds, so 75,250 ms shows as
                    // "01:15.250". Whole hours are not shown.
                    string processingTime = string.Format("{0:D2}:{1:D2}.{2:D3}", t.Minutes, t.Seconds, t.Milliseconds);

                    // faceIndex relies on e.faces arriving in the same order as faceOutputDetails.
                    this.faceOutputDetails[faceIndex].Text = $"{face.fileName}\n{face.dimensions} · {processingTime}";
                    progressBar.Value = progressValue;
                    progressBar.UpdateLayout();

                    faceIndex++;
                }
            });
        }

        // Pick the folder the faces are written to.
        private async void GetOutputFolder()
        {
            Windows.Storage.Pickers.FolderPicker pickerFolder = new Windows.Storage.Pickers.FolderPicker();

            pickerFolder.ViewMode = Windows.Storage.Pickers.PickerViewMode.Thumbnail;
            pickerFolder.SuggestedStartLocation = Windows.Storage.Pickers.PickerLocationId.PicturesLibrary;
            pickerFolder.FileTypeFilter.Add("*");

            Windows.Storage.StorageFolder folder = await pickerFolder.PickSingleFolderAsync();

            if (folder == null)
            {
                return;
            }
            
            // A cancelled picker returns null above and keeps the previous folder.
            this.outputFolder = folder;
            this.outputDirectoryTextBox.Text = folder.Path;
            this.outputDirectoryTextBox.IsEnabled = true;

            // Clear field red for error on submit button.
            this.outputDirectoryTextBox.ClearValue(TextBox.BorderBrushProperty);

        }


        // Build message that will be shown on the completion, failure, or cancellation of the
        // image cubemap rendering process, displayed with a pop-up dialog.
        async void ShowMessage()
        {
            var md = new MessageDialog($"{this.imageSourceTextBox.Text}");
            await md.ShowAsync();
        }

        private void imageSource_TextChanged(object sender, TextChangedEventArgs e)
        {
        }

        private void outputDirectory_TextChanged(object sender, TextChangedEventArgs e)
        {
            
        }

        // Output directory button action.
        private void outputPickerButton_Click(object sender, RoutedEventArgs e)
        {
            this.GetOutputFolder();
        }

        // Input file button action.
        private void sourcePickerButton_Click(object sender, RoutedEventArgs e) {
            this.SelectImageSource();
        }

        // Validate form requirements before execution. Add logic to this to include necessary fields or fields where
        // there is a specific value needed. E.g. input checkbox required at top when service terms are being updated.
        private bool ValidateForm()
        {
            // Set the error brush color.
            var invalidBrush = new Windows.UI.Xaml.Media.SolidColorBrush(Colors.Red);
          
            // Check form element values.
            bool imageBitmapReady = this.bitmapImage != null;
            bool outputFolderReady = this.outputFolder != null;

            // Clear form coloring.
            this.imageSourceTextBox.ClearValue(TextBox.BorderBrushProperty);
            this.outputDirectoryTextBox.ClearValue(TextBox.BorderBrushProperty);

            if (!imageBitmapReady) {
                this.imageSourceTextBox.BorderBrush = invalidBrush;
            }

            if (!outputFolderReady) {
                this.outputDirectoryTextBox.BorderBrush = invalidBrush;
            }
            return imageBitmapReady && outputFolderReady;
        }

        // Generate button action.
        private void submitButton_Click(object sender, RoutedEventArgs e)
        {
            // Nothing is rendered unless both required fields are set; otherwise their borders
            // turn red.
            if (this.ValidateForm())
            {
                this.imageSourceCanvasControl.Invalidate();

                this.GenerateFiles();
            }
        }

        // Cancel button button action.
        private void cancelButton_Click(object sender, RoutedEventArgs e)
        {
            // Cancel only signals the token, and the Renderer stops when it observes it. Generate
            // stays disabled until GenerateFiles sees the Renderer finish and enables it again.
            if (cancellationTokenSource != null)
            {
                this.cancellationTokenSource.Cancel();
            }

            // The face canvases are hidden and the preview is shown again, as after picking a new
            // source.
            this.HideCanvases();
            this.ShowPreviewCanvas();

            ShowDisabledGenerateButton();
        }

        // https://microsoft.github.io/Win2D/html/T_Microsoft_Graphics_Canvas_UI_Xaml_CanvasControl.htm
        // async method to create resources, given that the test image is large (>5 mb) and takes time to
        // load it on the canvas control, and the base 'draw' function in the canvas control only draws
        // once, this method awaits the async call on the canvas control to be created before allowing
        // the control logic to execute its draw cycle; thus, making the image actually needing to
        // be "drawn" to the canvas control.
        private void imageSourceCanvasControl_CreateResources(CanvasControl sender, CanvasCreateResourcesEventArgs args)
        {
            // TrackAsyncAction makes the control hold its first Draw until the placeholder has
            // loaded, so preview is set by the time Draw runs without a source image.
            args.TrackAsyncAction(imageSourceCanvasControl_CreateResourcesAsync(sender).AsAsyncAction());
        }

        // Loads the small placeholder bitmap shown before an image source is chosen.
        private async Task imageSourceCanvasControl_CreateResourcesAsync(CanvasControl sender)
        {
            
            this.preview = await CanvasBitmap.LoadAsync(this.imageSourceCanvasControl, new System.Uri("ms-appx:///Assets/2x1.png"));
        }

        // Draw event - calls every time the screen is invalidated.
        private void imageSourceCanvasControl_Draw(CanvasControl sender, CanvasDrawEventArgs args)
        {
            var r = new Windows.Foundation.Rect(0, 0, imageSourceCanvasControl.Width, imageSourceCanvasControl.Height);

            // Only allows for one preview draw at a time, changing the image source will invalidate the draw method.
            // See https://stackoverflow.com/questions/9306358/how-can-i-measure-an-elements-width-or-height-before-its-been-rendered
            // for more details on getting the UI element control.
            if (this.bitmapImage != null)
            {
                // The source is stretched into the fixed 800 × 400 control, so a 2:1 panorama
                // keeps its proportions.
                args.DrawingSession.DrawImage(this.bitmapImage, r);
            }
            else
            {
                this.LogToUi($"Maximum Direct2d source dimension is {imageSourceCanvasControl.Device.MaximumBitmapSizeInPixels} pixels.");

                // Draw the temporary bitmap image.
                args.DrawingSession.DrawImage(this.preview);
            }


        }

        private void imageSourceCanvasControl_Loaded(object sender, RoutedEventArgs e)
        {
            
        }

        // Draw event - calls every time the screen is invalidated.
        private void faceCanvasControl_Draw(CanvasControl sender, CanvasDrawEventArgs args)
        {
            /* This method handles all face draw events for face progress updates,
             * and the initial drawWhite square. Faces are fitted by default. */
            var r = new Windows.Foundation.Rect(0, 0, sender.Width, sender.Height);

            Dictionary<string, CanvasBitmap> canvasBitmaps = new Dictionary<string, CanvasBitmap> {
                { "faceFrontCanvasControl", faceFrontBitmap },
                { "faceBackCanvasControl", faceBackBitmap },
                { "faceLeftCanvasControl", faceLeftBitmap },
                { "faceRightCanvasControl", faceRightBitmap },
                { "faceTopCanvasControl", faceTopBitmap },
                { "faceBottomCanvasControl", faceBottomBitmap }
            };

            // The lookup uses the sender's x:Name, and a face control with any other name throws
            // KeyNotFoundException. A face whose bitmap is still null falls to the empty
            // placeholder.
            var faceBitmap = canvasBitmaps[sender.Name];
            if (faceBitmap != null)
            {
                // The clear colour only shows where the face bitmap does not cover the rectangle.
                args.DrawingSession.Clear(Color.FromArgb(255, 230, 0, 0));
                args.DrawingSession.DrawImage(faceBitmap, r);
            }
            else
            {
                // An empty face is shown as a transparent square with a gray outline.
                args.DrawingSession.FillRectangle(r, Color.FromArgb(0, 0, 0, 0));
                args.DrawingSession.DrawRectangle(r, Colors.Gray);
            }


        }

        private void outputNaming_TextChanged(object sender, TextChangedEventArgs e)
        {

        }

        private void logTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {

        }

        private void logTextBox_SelectionChanged(object sender, RoutedEventArgs e)
        {

        }

        // Key down events, useful for cutom key bindings, like toggling debug features.
        private void grid_OnKeyDown(object sender, Windows.UI.Xaml.Input.KeyRoutedEventArgs e)
        {
            // The key is compared by its enum name.
            if (e.Key.ToString() == "F12")
            {
                ToggleDebug();
            }
        }
    }
}
