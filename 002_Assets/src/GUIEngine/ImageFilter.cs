/*
 * Static class offering two filters, each taking an array of colours.
 */
using UnityEngine;

namespace GUIEngine
{
    public static class ImageFilter
    {
        public static void Grey(Color[] _src)
        {
        }

        public static void Flat(Color[] _src)
        {
        }
    }
}
