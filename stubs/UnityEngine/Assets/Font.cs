// Part of the stand-in for the Unity engine, written from what the game calls: fonts with a character table to measure text by.
using System.Collections.Generic;

namespace UnityEngine
{
    public struct CharacterInfo
    {
        public int index;
        public float width;
    }

    public sealed class Font : Object
    {
        // The fonts are not shipped: a blank font has every Latin-1 letter and the common punctuation,
        // each half the size wide, so that text can be measured and laid out.
        const int c_size = 40;
        const int c_lineHeight = 48;
        CharacterInfo[] m_characterInfo;
        Material m_material;

        public Font() { }

        internal int lineHeight { get { return c_lineHeight; } }

        public Material material
        {
            get
            {
                if (m_material == null)
                {
                    m_material = new Material(Shader.Find("GUI/Text Shader"));
                    m_material.name = "Font Material";
                    m_material.mainTexture = new Texture2D(256, 256) { name = "Font Texture" };
                }
                return m_material;
            }
            set { m_material = value; }
        }

        CharacterInfo[] Table
        {
            get
            {
                if (m_characterInfo == null)
                {
                    List<CharacterInfo> list = new List<CharacterInfo>();
                    for (int c = 32; c < 256; c++)
                        if (c < 127 || c >= 160) list.Add(new CharacterInfo { index = c, width = c_size / 2 });
                    foreach (int c in new int[] { 0x2013, 0x2014, 0x2018, 0x2019, 0x201C, 0x201D, 0x2022, 0x2026, 0x20AC, 0x2122 })
                        list.Add(new CharacterInfo { index = c, width = c_size / 2 });
                    m_characterInfo = list.ToArray();
                }
                return m_characterInfo;
            }
        }

        public CharacterInfo[] characterInfo
        {
            get { return (CharacterInfo[])Table.Clone(); }
            set { m_characterInfo = value == null ? null : (CharacterInfo[])value.Clone(); }
        }

        public bool HasCharacter(char c)
        {
            foreach (CharacterInfo info in Table) if (info.index == c) return true;
            return false;
        }

        internal float Advance(char c)
        {
            foreach (CharacterInfo info in Table) if (info.index == c) return info.width;
            return 0f;
        }
    }

    public class GUIStyle
    {
        public Font font;
        public System.IntPtr m_Ptr;

        public float lineHeight { get { return font != null ? font.lineHeight : 0f; } }
    }
}
