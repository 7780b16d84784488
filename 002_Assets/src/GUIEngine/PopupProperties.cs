/*
 * Settable holder for a texture index, integer X and Y position, and an action string.
 */
using System;

namespace GUIEngine
{
    public class PopupProperties
    {
        public PopupProperties()
        {
        }

        public int TextureIndex { get; set; }
        public int XPos { get; set; }
        public int YPos { get; set; }
        public string Action { get; set; }
    }
}
