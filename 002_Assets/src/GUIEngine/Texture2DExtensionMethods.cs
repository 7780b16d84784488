using UnityEngine;

namespace GUIEngine
{
    /// <summary>
    /// Method-call wrappers over Texture2D's width and height properties, both in pixels.
    /// </summary>
    public static class Texture2DExtensionMethods
    {
        /// <summary>
        /// Get the width of the Texture2D
        /// </summary>
        /// <param name="_tex">Texture2D object to operate on</param>
        /// <returns>Width of the texture</returns>
        public static int GetWidth(this Texture2D _tex)
        {
            // Returns the texture's pixel width.
            return _tex.width;
        }

        /// <summary>
        /// Get the height of the Texture2D
        /// </summary>
        /// <param name="_tex">Texture2D object to operate on</param>
        /// <returns>Height of the texture</returns>
        public static int GetHeight(this Texture2D _tex)
        {
            return _tex.height;
        }
    }
}
