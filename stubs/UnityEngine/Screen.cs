// Stand-in for the Unity engine's Screen: the phone's 800 x 480 landscape screen.
namespace UnityEngine
{
    public enum ScreenOrientation { LandscapeLeft = 3, LandscapeRight = 4, AutoRotation = 5 }

    public struct Resolution
    {
        public int width { get; set; }
        public int height { get; set; }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed size, unlike Unity, which reports the actual screen or window size.
        /// </summary>
        public static int width { get { return 800; } }
        public static int height { get { return 480; } }
        public static Resolution currentResolution { get { return new Resolution { width = width, height = height }; } }
        public static ScreenOrientation orientation { get; set; } = ScreenOrientation.LandscapeLeft;
        public static bool autorotateToPortrait { get; set; }
        public static bool autorotateToPortraitUpsideDown { get; set; }
        public static bool autorotateToLandscapeLeft { get; set; } = true;
        public static bool autorotateToLandscapeRight { get; set; } = true;
    }
}
