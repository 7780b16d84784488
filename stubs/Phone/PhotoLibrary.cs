// Stand-in for the phone's photo library as 004's ImagePlugin used it (the media library it saved pictures to and the
// photo chooser it picked them with): a folder on disk, <temp>/PetGame/Pictures unless set. SaveImage writes the picture
// there as "My Kinectimal N.png" (the lowest free N); the picker reads the newest PNG there as ARGB pixels, top row
// first, as a WriteableBitmap holds them. There is no camera.
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using UnityEngine;

namespace Phone
{
    public static class PhotoLibrary
    {
        static int[] s_pixels;
        static int s_width;
        static int s_height;

        public static string FolderPath = Path.Combine(Path.GetTempPath(), "PetGame", "Pictures");

        public static bool IsCameraAvailable() { return false; }

        public static int[] GetPhotoData() { return s_pixels; }
        public static int GetPhotoImageWidth() { return s_width; }
        public static int GetPhotoImageHeight() { return s_height; }

        public static void Clear()
        {
            s_pixels = null;
            s_width = s_height = 0;
        }

        public static void SaveImage(Texture2D _image, Action _onSuccess, Action _onCancel)
        {
            Directory.CreateDirectory(FolderPath);
            int number = 0;
            while (File.Exists(Path.Combine(FolderPath, "My Kinectimal " + number + ".png")))
                ++number;
            File.WriteAllBytes(Path.Combine(FolderPath, "My Kinectimal " + number + ".png"), _image.EncodeToPNG());
            if (_onSuccess != null)
                _onSuccess();
        }

        // The chooser: the newest picture in the folder; false (cancelled) when there is none it can read.
        public static void LaunchPhotoPicker(Action<bool> _completed)
        {
            FileInfo newest = Directory.Exists(FolderPath)
                ? new DirectoryInfo(FolderPath).GetFiles("*.png").OrderByDescending(_f => _f.LastWriteTimeUtc).FirstOrDefault()
                : null;
            _completed(newest != null && ReadPng(File.ReadAllBytes(newest.FullName)));
        }

        // 8-bit RGB or RGBA, not interlaced, any of the five row filters.
        static bool ReadPng(byte[] _file)
        {
            MemoryStream idat = new MemoryStream();
            int width = 0, height = 0, channels = 0;
            for (int at = 8; at + 8 <= _file.Length; )
            {
                int length = BigEndian(_file, at);
                string type = System.Text.Encoding.ASCII.GetString(_file, at + 4, 4);
                if (type == "IHDR")
                {
                    width = BigEndian(_file, at + 8);
                    height = BigEndian(_file, at + 12);
                    channels = _file[at + 17] == 6 ? 4 : _file[at + 17] == 2 ? 3 : 0;
                    if (_file[at + 16] != 8 || _file[at + 20] != 0)
                        return false;
                }
                else if (type == "IDAT")
                    idat.Write(_file, at + 8, length);
                at += 12 + length;
            }
            if (channels == 0 || width <= 0 || height <= 0)
                return false;
            idat.Position = 0;
            MemoryStream raw = new MemoryStream();
            using (ZLibStream z = new ZLibStream(idat, CompressionMode.Decompress))
                z.CopyTo(raw);
            byte[] data = raw.ToArray();
            int stride = width * channels;
            if (data.Length < height * (stride + 1))
                return false;
            byte[] previous = new byte[stride], row = new byte[stride];
            int[] pixels = new int[width * height];
            for (int y = 0; y < height; ++y)
            {
                int filter = data[y * (stride + 1)];
                for (int i = 0; i < stride; ++i)
                {
                    int a = i >= channels ? row[i - channels] : 0, b = previous[i], c = i >= channels ? previous[i - channels] : 0;
                    int x = data[y * (stride + 1) + 1 + i];
                    row[i] = (byte)(filter == 1 ? x + a : filter == 2 ? x + b : filter == 3 ? x + (a + b) / 2 : filter == 4 ? x + Paeth(a, b, c) : x);
                }
                for (int px = 0; px < width; ++px)
                {
                    int o = px * channels;
                    int alpha = channels == 4 ? row[o + 3] : 255;
                    pixels[y * width + px] = alpha << 24 | row[o] << 16 | row[o + 1] << 8 | row[o + 2];
                }
                byte[] swap = previous; previous = row; row = swap;
            }
            s_pixels = pixels;
            s_width = width;
            s_height = height;
            return true;
        }

        static int Paeth(int _a, int _b, int _c)
        {
            int p = _a + _b - _c, pa = Math.Abs(p - _a), pb = Math.Abs(p - _b), pc = Math.Abs(p - _c);
            return pa <= pb && pa <= pc ? _a : pb <= pc ? _b : _c;
        }

        static int BigEndian(byte[] _b, int _at)
        {
            return _b[_at] << 24 | _b[_at + 1] << 16 | _b[_at + 2] << 8 | _b[_at + 3];
        }
    }
}
