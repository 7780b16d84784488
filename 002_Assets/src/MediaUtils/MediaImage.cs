using UnityEngine;

namespace MediaUtils
{
    // A picture from the camera or album (ARGB pixels, top row first) turned into a texture a few rows a frame.
    public class MediaImage
    {
        private const int RowsPerFrame = 64;

        private int[] m_argb;
        private int m_width;
        private int m_height;
        private int m_row;
        private Texture2D m_texture = null;
        private Color32[] m_pixels = null;

        public MediaImage(int[] _argb, int _width, int _height)
        {
            m_argb = _argb;
            m_width = _width;
            m_height = _height;
        }

        public void InitiatePictureProcessing()
        {
            m_row = 0;
            m_pixels = new Color32[m_width * m_height];
        }

        // Converts the next rows; true once the texture is complete.
        public bool ProcessPicture()
        {
            if (m_pixels == null)
                return m_texture != null;

            int end = Mathf.Min(m_row + RowsPerFrame, m_height);
            for (; m_row < end; ++m_row)
            {
                int src = m_row * m_width;
                int dst = (m_height - 1 - m_row) * m_width;
                for (int x = 0; x < m_width; ++x)
                {
                    int p = m_argb[src + x];
                    m_pixels[dst + x] = new Color32((byte)(p >> 16), (byte)(p >> 8), (byte)p, (byte)(p >> 24));
                }
            }

            if (m_row < m_height)
                return false;

            m_texture = new Texture2D(m_width, m_height, TextureFormat.RGBA32, false);
            m_texture.SetPixels32(m_pixels);
            m_texture.Apply();
            m_pixels = null;
            return true;
        }

        public void Rotate90DegreesClockwise()
        {
            if (m_texture == null)
                return;

            Color32[] src = m_texture.GetPixels32();
            int w = m_texture.width, h = m_texture.height;
            Color32[] dst = new Color32[w * h];
            // Rows run bottom-up: the source pixel (x, y) goes to (y, w - 1 - x) in the h-wide result.
            for (int y = 0; y < h; ++y)
                for (int x = 0; x < w; ++x)
                    dst[(w - 1 - x) * h + y] = src[y * w + x];

            Texture2D rotated = new Texture2D(h, w, TextureFormat.RGBA32, false);
            rotated.SetPixels32(dst);
            rotated.Apply();
            Object.Destroy(m_texture);
            m_texture = rotated;
        }
    }
}
