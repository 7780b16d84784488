/*
 * Wraps an Xbox Live achievement for Unity, reading most values straight from the wrapped object
 * while keeping its own copies of the name, description and locked description so those can be
 * changed locally. LoadPicture downloads the icon once per picture URL into a cache shared by all
 * instances and converts it into a Unity Texture2D, which Picture then returns. Picture needs
 * LoadPicture to have been called for that URL first.
 */
using UnityEngine;
using Microsoft.Xbox;
using Windows.Foundation;

namespace XboxLiveWrapper
{
    public class Achievement : IAchievement
    {
        private Microsoft.Xbox.Achievement achievement;
        private string m_Name;
        private string m_Description;
        private string m_LockedDescription;

        /// <summary>
        /// The three text values are copied here, so later setters change only this wrapper and not
        /// the wrapped achievement.
        /// </summary>
        public Achievement (Microsoft.Xbox.Achievement achievement)
        {
            this.achievement = achievement;
            m_Name = achievement.Name;
            m_Description = achievement.Description;
            m_LockedDescription = achievement.LockedDescription;
        }

        public string Description
        {
            get { return m_Description; }
            set { m_Description = value; }
        }

        public int Flags { get { return achievement.Flags; } }

        public int Gamerscore { get { return achievement.Gamerscore; } }

        public uint Id { get { return achievement.Id; } }

        public uint ImageId { get { return achievement.ImageId; } }

        public bool IsEarned
        {
            get { return achievement.IsEarned; }
            set { }
        }

        public bool IsSecret { get { return achievement.IsSecret; } }

        public string LockedDescription
        {
            get { return m_LockedDescription; }
            set { m_LockedDescription = value; }
        }

        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        public string PictureUrl { get { return achievement.PictureUrl; } }


        /// <summary>
        /// Shared by every Achievement and keyed by picture URL, so achievements with the same URL
        /// share one texture.
        /// </summary>
        private static System.Collections.Generic.Dictionary<string, Texture2D> achievementIcons =
                                                            new System.Collections.Generic.Dictionary<string, Texture2D>();

        // Store the icon image for the achievements to be used by Unity in GUI
        public async void LoadPicture() {
            if(!achievementIcons.ContainsKey(PictureUrl))
            {
                // "init" to reuse code to load images
                achievementIcons.Add(PictureUrl, null);

                try {
                    // Control returns to the caller here, so the bitmap is created in the
                    // continuation rather than before LoadPicture returns.
                    await System.Threading.Tasks.Task.Yield();
                    // ImageSource only available in UI thread this is how to load images from Windows Store Apps
                    var bitmap = new System.Windows.Media.Imaging.BitmapImage(new System.Uri(this.achievement.PictureUrl));
                    // Pixels are read only once ImageOpened fires; exceptions inside this handler
                    // are not caught by the surrounding try.
                    bitmap.ImageOpened += (object sender, System.Windows.RoutedEventArgs args) => 
                    {
                        System.Windows.Media.Imaging.WriteableBitmap b = new System.Windows.Media.Imaging.WriteableBitmap(bitmap);
                        var pixels = b.Pixels;

                        int total = b.PixelWidth * b.PixelHeight;

                        Color32[] colors = new Color32[total];
                        // Each source pixel is a packed ARGB int split into bytes, and rows are
                        // written in reverse because Unity texture rows start at the bottom; in a
                        // 4x3 image, i = 1 (row 0, column 1) lands at (3 - 1 - 0) * 4 + 1 = 9.
                        for(int i = 0; i < total; i++) {
                            colors[(b.PixelHeight - 1 - i / b.PixelWidth) * b.PixelWidth + i % b.PixelWidth].a = (byte)((pixels[i] & 0xFF000000L) >> 24);
                            colors[(b.PixelHeight - 1 - i / b.PixelWidth) * b.PixelWidth + i % b.PixelWidth].r = (byte)((pixels[i] & 0x00FF0000) >> 16);
                            colors[(b.PixelHeight - 1 - i / b.PixelWidth) * b.PixelWidth + i % b.PixelWidth].g = (byte)((pixels[i] & 0x0000FF00) >> 8);
                            colors[(b.PixelHeight - 1 - i / b.PixelWidth) * b.PixelWidth + i % b.PixelWidth].b = (byte)((pixels[i] & 0x000000FF));
                        }

                        Texture2D result = new Texture2D(b.PixelWidth, b.PixelHeight, TextureFormat.ARGB32, false);

                        // A new GUID gives each texture a distinct name.
                        result.name = System.Guid.NewGuid().ToString();
                        result.SetPixels32(colors);
                        result.Apply();

                        achievementIcons[this.PictureUrl] = result;
                    };
                } catch(System.Exception e) {
                    System.Console.WriteLine("Error retrieve achievement icon: " + e.ToString());
                }
            }
        }

        public Texture2D Picture
        {
            // Throws KeyNotFoundException if LoadPicture was never called for this URL.
            get { return achievementIcons[this.PictureUrl]; }
        }

        public PlatformType Platform { get { return (PlatformType)achievement.Platform; } }

        public uint Sequence { get { return achievement.Sequence; } }

        public System.DateTimeOffset TimeUnlocked { get { return achievement.TimeUnlocked; } }

        public uint TitleId { get { return achievement.TitleId; } }

        public uint Type { get { return achievement.Type; } }

        public bool UnlockedOnline { get { return achievement.UnlockedOnline; } }
    }
}
