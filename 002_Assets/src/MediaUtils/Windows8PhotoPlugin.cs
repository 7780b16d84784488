using System;
using UnityEngine;

namespace MediaUtils
{
    // The phone's camera and photo album, filled in by the phone's image plug-in (004 ImagePlugin.Initialize):
    // the launchers, the picture they leave (ARGB pixels and its size) and how the last operation ended.
    public class Windows8PhotoPlugin
    {
        public static Action LaunchCamera = null;
        public static Action LaunchPhotoPicker = null;
        public static Action ResetCamera = null;
        public static Func<int[]> GetPhotoData = null;
        public static Func<int> GetPhotoImageWidth = null;
        public static Func<int> GetPhotoImageHeight = null;
        public static Action<Texture2D, Action, Action> SaveImage = null;
        public static Func<bool> IsCameraAvailable = null;

        public static bool OperationCompleted = false;
        public static bool OperationValid = false;
    }
}
