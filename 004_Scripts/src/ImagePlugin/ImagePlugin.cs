/*
 * Connects the game to the phone's camera, photo chooser and media library. Initialize assigns
 * this class's static methods to the delegates on MediaUtils.Windows8PhotoPlugin, which is how the
 * game reaches them. Each capture or pick ends in a ProcessImage overload. That overload stores
 * the width, height and ARGB pixel ints in static fields, then sets OperationValid and
 * OperationCompleted, and the game reads the results through the getters. SaveImage goes the other
 * way, writing a Unity texture to the library as a JPEG.
 */
using System;
using System.Runtime;
using UnityEngine;
using System.Collections.Generic;
using System.IO;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

using Microsoft.Devices;
using Microsoft.Phone.Tasks;
using Windows.Storage.Streams;
using Windows.Storage;
using Windows.Foundation;

using System.Windows.Threading;


using Windows.Phone.Media.Capture;
using Microsoft.Xna.Framework.Media;

using MediaUtils;
using FilePickerPhone;

namespace ImagePlugin
{
    public sealed partial class ImagePlugin
    {
		/// <summary>
		/// Holds the latest result; these stay zero and null until an image is processed, and Clear
		/// returns them to that state.
		/// </summary>
		private static int photoWidth = 0;
		private static int photoHeight = 0;
		private static int[] pixelData = null;

		/// <summary>
		/// Opened by OnPhotoModeShown and read by HandlePhotoShutter; it is null until OpenAsync
		/// completes.
		/// </summary>
		private static PhotoCaptureDevice captureDevice;

		public static int[] GetPhoto ()
		{
			return ImagePlugin.pixelData;
		}
		public static int GetPhotoWidth ()
		{
			return ImagePlugin.photoWidth;
		}
		public static int GetPhotoHeight ()
		{
			return ImagePlugin.photoHeight;
		}

		/// <summary>
		/// The delegates are assigned only here, so this must run before the game calls any of
		/// them.
		/// </summary>
		public static void Initialize ()
		{
		    MediaUtils.Windows8PhotoPlugin.LaunchCamera = DoCamera;
			MediaUtils.Windows8PhotoPlugin.LaunchPhotoPicker = DoPhotoPick;
			MediaUtils.Windows8PhotoPlugin.ResetCamera = Clear;

			MediaUtils.Windows8PhotoPlugin.GetPhotoData = GetPhoto;
			MediaUtils.Windows8PhotoPlugin.GetPhotoImageWidth = GetPhotoWidth;
			MediaUtils.Windows8PhotoPlugin.GetPhotoImageHeight = GetPhotoHeight;

			MediaUtils.Windows8PhotoPlugin.SaveImage = SaveImage;

			MediaUtils.Windows8PhotoPlugin.IsCameraAvailable = IsCameraAvailable;
		}

        public static void Clear()
		{
			ImagePlugin.photoWidth = 0;
			ImagePlugin.photoHeight = 0;
			ImagePlugin.pixelData = null;
		}

		public static bool IsCameraAvailable ()
		{
			// Returns true if either a back or a front sensor is listed.
			List<CameraSensorLocation> availableLocations = new List<CameraSensorLocation>(PhotoCaptureDevice.AvailableSensorLocations);
			return availableLocations.Contains(CameraSensorLocation.Back) || availableLocations.Contains(CameraSensorLocation.Front);
		}

		public static void DoCamera ()
		{
			// BeginInvoke queues ShowPhotoView on the UI thread, so this returns before the view
			// appears.
			System.Windows.Deployment.Current.Dispatcher.BeginInvoke(ShowPhotoView);
		}

		private static async void OnPhotoModeShown(object sender, System.Windows.Navigation.NavigationEventArgs e)
		{
			PhotoView photoPage = (PhotoView)sender;

            var sizes = PhotoCaptureDevice.GetAvailableCaptureResolutions(CameraSensorLocation.Back);
            // Takes the last listed resolution for the back sensor; this relies on the list being
            // non-empty.
            Windows.Foundation.Size resolution = sizes[sizes.Count - 1];

            captureDevice = await PhotoCaptureDevice.OpenAsync(CameraSensorLocation.Back, resolution);
            photoPage.viewfinderBrush.SetSource(captureDevice);
        }

        public static async void HandlePhotoShutter(object sender, EventArgs e)
		{
			PhotoView photoPage = (PhotoView)sender;
            photoPage.Focus();

            // A shutter press before OpenAsync finishes captures nothing and leaves the operation
            // flags untouched.
            if (captureDevice == null)
                return;

            // Flash
			if (GlobalController.myGamePreferences.flashMode == "on")
			{
				captureDevice.SetProperty(KnownCameraPhotoProperties.FlashMode, FlashState.On);
			}
			else if (GlobalController.myGamePreferences.flashMode == "auto")
			{
				captureDevice.SetProperty(KnownCameraPhotoProperties.FlashMode, FlashState.Auto);
			}
			else
			{
				captureDevice.SetProperty(KnownCameraPhotoProperties.FlashMode, FlashState.Off);
			}

			System.IO.MemoryStream imageStream = new System.IO.MemoryStream();

			// The one-frame sequence writes the encoded image into imageStream through the
			// AsOutputStream adapter.
			CameraCaptureSequence sequence = captureDevice.CreateCaptureSequence(1);

            sequence.Frames[0].CaptureStream = imageStream.AsOutputStream();
            await captureDevice.PrepareCaptureSequenceAsync(sequence);

            await sequence.StartCaptureAsync();


            // Rewinds the stream so SavePicture reads from its first byte.
            imageStream.Seek(0, System.IO.SeekOrigin.Begin);

			MediaLibrary library = new MediaLibrary();
			Picture photo = library.SavePicture("MyKinectimal", imageStream);
			// Decodes the saved library picture rather than the raw stream.
			ProcessImage(photo);
		}

		public static void DoPhotoPick()
		{
            PhotoChooserTask task = new PhotoChooserTask();

			task.ShowCamera = true;
            task.Show();
            task.Completed += delegate (object sender, PhotoResult result)
    		{
    		    // A null ChosenPhoto means the chooser was cancelled.
    		    if (result.ChosenPhoto != null)
    		    {
					BitmapImage image = new BitmapImage();
					image.SetSource(result.ChosenPhoto);
					WriteableBitmap wb = new WriteableBitmap(image);
					ProcessImage(wb);
                }
                else
                {
                    //else the user cancelled this operation.

                    SelectionCancelled();
                }
            };
		}

		public static void SaveImage(Texture2D image, Action onSuccess, Action onCancel)
		{
			bool sortedList = false;
			int lowestNumber = 0;


			//check the number of images that exist already and work out the lowest number that is not already taken
			MediaLibrary library = new MediaLibrary();
			// Starts at the first name with the prefix and counts up while the numbers run without
			// a gap. For example, "My Kinectimal 0" then "My Kinectimal 1" gives 2. A non-prefix
			// name or a gap ends the scan, and a tail that does not parse is skipped.
			foreach (Picture pic in library.Pictures)
			{
				string name = pic.Name;
				if (!sortedList && name.StartsWith("My Kinectimal"))
				{
					sortedList = true;
				}
				if (sortedList)
				{
					int lastSpace = name.LastIndexOf(" ");
					if (!name.StartsWith("My Kinectimal") || lastSpace < 0 || lastSpace >= name.Length)
						break;
					// The substring keeps its leading space, which int.TryParse accepts by
					// default.
					string numberStr = name.Substring(lastSpace);
					int number;
					if (int.TryParse(numberStr, out number))
					{
						if (number != lowestNumber)
							break;
						else
							lowestNumber = number + 1;
					}
				}
			}
			// The texture is read here, on the calling thread, and the dispatched lambda uses only
			// the captured copies.
			Color32[] colours = image.GetPixels32();
			int width = image.width;
			int height = image.height;
			System.Windows.Deployment.Current.Dispatcher.BeginInvoke(() => 
			{
				WriteableBitmap wb = new WriteableBitmap(width, height);
				int[] pixelArray = wb.Pixels;
				for (int y = 0; y < height; ++y)
				{
					for (int x = 0; x < width; ++x)
					{
						Color32 col = colours[y * width + x];
						// Flips the rows vertically, so with height 4, row y=0 is written to row
						// 3. The line below packs the channels as A, R, G, B from the high byte
						// down.
						int index = (height - 1 - y) * width + x;
						pixelArray[index] = (col.a << 24) | (col.r << 16) | (col.g << 8) | col.b;
					}
				}

				MemoryStream stream = new MemoryStream();
				// Encodes at quality 95 with orientation 0. onSuccess then runs on the UI thread
				// after the picture is saved.
				wb.SaveJpeg(stream, width, height, 0, 95);
				stream.Seek(0, System.IO.SeekOrigin.Begin);
				library.SavePicture("My Kinectimal " + lowestNumber.ToString(), stream);

				if (onSuccess != null)
					onSuccess();
			});
		}

        /// <summary>
        /// Reads 4 bytes per pixel, little-endian, so bytes 10,20,30,FF (hex) become 0xFF302010.
        /// pixelBytes must hold at least 4*pixelCount bytes.
        /// </summary>
        private static void SetPixelData(byte[] pixelBytes, int pixelCount)
        {
            ImagePlugin.pixelData = new int[pixelCount];
            for (int i = 0; i < pixelCount; ++i)
            {
                int source = i * 4;

                pixelData[i] = pixelBytes[source] | pixelBytes[source + 1] << 8 | pixelBytes[source + 2] << 16 | pixelBytes[source + 3] << 24;
            }
        }

        private static void SelectionCancelled()
        {
            // OperationValid is set before OperationCompleted, so a reader who sees the completion
            // also sees the result flag.
            MediaUtils.Windows8PhotoPlugin.OperationValid = false;
            MediaUtils.Windows8PhotoPlugin.OperationCompleted = true;
        }

        private static void ProcessImage(Windows.Storage.StorageFile photo)
        {
            WriteableBitmap bitmap = new WriteableBitmap(new BitmapImage(new Uri(photo.Path)));
            ProcessImage(bitmap);
        }

        private static void ProcessImage(System.Windows.Media.Imaging.WriteableBitmap photo)
        {
            MediaUtils.Windows8PhotoPlugin.OperationValid = true;

			photoHeight = photo.PixelHeight;
			photoWidth = photo.PixelWidth;
			// Stores the bitmap's Pixels array as it is, in the same packed ARGB int layout that
			// SaveImage writes.
			pixelData = photo.Pixels;
            MediaUtils.Windows8PhotoPlugin.OperationCompleted = true;
        }

        private static void ProcessImage(byte[] pixelBytes, int width, int height)
        {
            MediaUtils.Windows8PhotoPlugin.OperationValid = true;
            photoHeight = height;
            photoWidth = width;

            // For example, 640x480 gives 307200 ints built from 1228800 bytes.
            int pixelCount = photoHeight * photoWidth;
            SetPixelData(pixelBytes, pixelCount);

            MediaUtils.Windows8PhotoPlugin.OperationCompleted = true;
        }

        private static void ProcessImage(Microsoft.Xna.Framework.Media.Picture photo)
        {
            MediaUtils.Windows8PhotoPlugin.OperationValid = true;
			System.Windows.Media.Imaging.BitmapImage image = new System.Windows.Media.Imaging.BitmapImage();
			image.SetSource(photo.GetImage());
			System.Windows.Media.Imaging.WriteableBitmap bitmap = new System.Windows.Media.Imaging.WriteableBitmap(image);
			
			// The WriteableBitmap overload already sets OperationCompleted, so the assignment
			// below repeats it.
			ProcessImage(bitmap);

            MediaUtils.Windows8PhotoPlugin.OperationCompleted = true;
        }
    }
}
