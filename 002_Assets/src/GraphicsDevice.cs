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
                Bounds = new GUIRectangle(0, 0, Screen.currentResolution.width, Screen.currentResolution.height);
            }
        }

        public VP Viewport;
    }
}
