// Part of the stand-in for the Unity engine's API, written from what the game calls.
using System.Runtime.InteropServices;

namespace UnityEngine
{
    [StructLayout(LayoutKind.Sequential)]
    public struct Color32
    {
        public byte r;
        public byte g;
        public byte b;
        public byte a;

        public Color32(byte r, byte g, byte b, byte a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static implicit operator Color(Color32 c)
        {
            return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
        }

        public override bool Equals(object other)
        {
            if (!(other is Color32))
            {
                return false;
            }
            Color32 c = (Color32)other;
            return r == c.r && g == c.g && b == c.b && a == c.a;
        }

        public override int GetHashCode() { return r | (g << 8) | (b << 16) | (a << 24); }
    }
}
