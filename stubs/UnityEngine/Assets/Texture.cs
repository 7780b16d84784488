// Part of the stand-in for the Unity engine, written from what the game calls: textures (pixels kept in memory, nothing drawn).
using System;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
    public enum TextureFormat { RGB24 = 3, RGBA32 = 4, ARGB32 = 5 }

    public class Texture : Object
    {
        internal int m_width;
        internal int m_height;

        public Texture() { name = ""; } // as Unity names a texture made in code

        public int width { get { return m_width; } }
        public int height { get { return m_height; } }
        /// <summary>
        /// Stored but read by nothing here. In Unity it biases which mip level is sampled.
        /// </summary>
        public float mipMapBias { get; set; }
    }

    public sealed class Texture2D : Texture
    {
        // Pixels from the bottom-left row upwards, as Unity stores them; allocated on first use.
        Color32[] m_pixels;
        TextureFormat m_format;

        // A blank placeholder for a missing picture.
        public Texture2D() : this(64, 64) { }
        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }
        /// <summary>
        /// The mipmap flag is ignored here: no mip levels are kept. Unity builds a mip chain when
        /// it is true.
        /// </summary>
        public Texture2D(int width, int height, TextureFormat format, bool mipmap)
        {
            m_width = width;
            m_height = height;
            m_format = format;
        }

        Color32[] Pixels
        {
            get
            {
                if (m_pixels == null || m_pixels.Length != m_width * m_height) m_pixels = new Color32[m_width * m_height];
                return m_pixels;
            }
        }

        public Color32[] GetPixels32() { return (Color32[])Pixels.Clone(); }
        public void SetPixels32(Color32[] colors)
        {
            if (colors == null || colors.Length != m_width * m_height) throw new ArgumentException("SetPixels32 needs " + m_width * m_height + " colours");
            Color32[] pixels = Pixels;
            bool opaque = m_format == TextureFormat.RGB24;
            for (int i = 0; i < pixels.Length; i++)
            {
                pixels[i] = colors[i];
                if (opaque) pixels[i].a = 255;
            }
        }

        /// <summary>
        /// Does nothing here. In Unity, Apply uploads the pixels set since the last call to the
        /// GPU; this stub only keeps the array in memory, which GetPixels32 and EncodeToPNG read
        /// directly.
        /// </summary>
        public void Apply() { }

        // Nothing is drawn, so there is no screen to read: the pixels stay as they are.
        public void ReadPixels(Rect source, int destX, int destY) { }

        // PNG: 8-bit RGBA (RGB for RGB24), rows from the top down, unfiltered.
        public byte[] EncodeToPNG()
        {
            bool alpha = m_format != TextureFormat.RGB24;
            int bpp = alpha ? 4 : 3;
            Color32[] pixels = Pixels;
            MemoryStream raw = new MemoryStream();
            using (ZLibStream z = new ZLibStream(raw, CompressionLevel.Optimal, true))
            {
                byte[] row = new byte[1 + m_width * bpp];
                for (int y = m_height - 1; y >= 0; y--)
                {
                    for (int x = 0; x < m_width; x++)
                    {
                        Color32 c = pixels[y * m_width + x];
                        int o = 1 + x * bpp;
                        row[o] = c.r; row[o + 1] = c.g; row[o + 2] = c.b;
                        if (alpha) row[o + 3] = c.a;
                    }
                    z.Write(row, 0, row.Length);
                }
            }
            MemoryStream png = new MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
            byte[] header = new byte[13];
            WriteBigEndian(header, 0, (uint)m_width);
            WriteBigEndian(header, 4, (uint)m_height);
            header[8] = 8;
            header[9] = (byte)(alpha ? 6 : 2);
            WriteChunk(png, "IHDR", header);
            WriteChunk(png, "IDAT", raw.ToArray());
            WriteChunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        static uint[] s_crcTable;

        static void WriteChunk(Stream s, string type, byte[] data)
        {
            byte[] b = new byte[12 + data.Length];
            WriteBigEndian(b, 0, (uint)data.Length);
            for (int i = 0; i < 4; i++) b[4 + i] = (byte)type[i];
            Buffer.BlockCopy(data, 0, b, 8, data.Length);
            WriteBigEndian(b, 8 + data.Length, Crc(b, 4, 4 + data.Length));
            s.Write(b, 0, b.Length);
        }

        static uint Crc(byte[] b, int offset, int count)
        {
            if (s_crcTable == null)
            {
                uint[] table = new uint[256];
                for (uint n = 0; n < 256; n++)
                {
                    uint c = n;
                    for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? 0xEDB88320u ^ (c >> 1) : c >> 1;
                    table[n] = c;
                }
                s_crcTable = table;
            }
            uint crc = 0xFFFFFFFFu;
            for (int i = offset; i < offset + count; i++) crc = s_crcTable[(crc ^ b[i]) & 0xFF] ^ (crc >> 8);
            return crc ^ 0xFFFFFFFFu;
        }

        static void WriteBigEndian(byte[] b, int offset, uint v)
        {
            b[offset] = (byte)(v >> 24); b[offset + 1] = (byte)(v >> 16); b[offset + 2] = (byte)(v >> 8); b[offset + 3] = (byte)v;
        }
    }
}
