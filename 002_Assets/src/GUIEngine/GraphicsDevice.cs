/*
 * Describes a graphics device whose viewport bounds start at the origin and span the whole screen.
 */
using UnityEngine;

namespace GUIEngine
{
    public class GraphicsDevice
    {
        public class VP
        {
            public GUIRectangle Bounds;

            public VP()
            {
                // Screen size is read only once, here, so later resolution changes do not update
                // these bounds.
                Bounds = new GUIRectangle(0, 0, Screen.width, Screen.height);
            }
        }

        public VP Viewport;
    }
}
