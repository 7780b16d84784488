// Part of the stand-in for the Unity engine, written from what the game calls: text meshes keep their text (the Player reads it).
using System;

namespace UnityEngine
{
    public enum TextAnchor { UpperLeft = 0, UpperCenter = 1, UpperRight = 2, MiddleLeft = 3, MiddleCenter = 4, MiddleRight = 5, LowerLeft = 6, LowerCenter = 7, LowerRight = 8 }
    public enum TextAlignment { Left = 0, Center = 1, Right = 2 }

    public sealed class TextMesh : Component
    {
        string m_text = "";
        Font m_font;
        float m_characterSize = 1f;
        TextAnchor m_anchor = TextAnchor.UpperLeft;

        public string text { get { return m_text; } set { m_text = value ?? ""; } }
        public Font font { get { return m_font; } set { m_font = value; } }
        public float characterSize { get { return m_characterSize; } set { m_characterSize = value; } }
        public TextAnchor anchor { get { return m_anchor; } set { m_anchor = value; } }

        // The text's box in the object's space: a font pixel is a tenth of characterSize, the anchor sits at the origin.
        internal Bounds LocalBounds()
        {
            if (m_font == null || m_text.Length == 0) return new Bounds(Vector3.zero, Vector3.zero);
            float scale = m_characterSize * 0.1f;
            float width = 0f, line = 0f;
            int lines = 1;
            foreach (char c in m_text)
            {
                if (c == '\n') { lines++; line = 0f; continue; }
                line += m_font.Advance(c);
                width = Math.Max(width, line);
            }
            Vector3 size = new Vector3(width * scale, lines * m_font.lineHeight * scale, 0f);
            int column = (int)m_anchor % 3, row = (int)m_anchor / 3;
            Vector3 center = new Vector3(size.x * (0.5f - column * 0.5f), size.y * (row * 0.5f - 0.5f), 0f);
            return new Bounds(center, size);
        }
    }
}
