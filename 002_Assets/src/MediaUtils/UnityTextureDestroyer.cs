using System.Collections.Generic;
using UnityEngine;

namespace MediaUtils
{
    // Frees textures the game made (photos, screen grabs): at once, or after a number of frames so that a plug-in
    // still reading one (an upload) is done with it first. SceneCommonScript calls Update once a frame.
    public static class UnityTextureDestroyer
    {
        private class Pending
        {
            public Texture2D texture;
            public int frames;
        }

        private static List<Pending> s_pending = new List<Pending>();

        public static void Destroy(Texture2D _texture, UnityPluginTextureType _type)
        {
            if (_texture != null)
                Object.Destroy(_texture);
        }

        public static void Destroy(Texture2D _texture, int _frames)
        {
            if (_texture != null)
                s_pending.Add(new Pending { texture = _texture, frames = _frames });
        }

        public static void Update()
        {
            for (int i = s_pending.Count - 1; i >= 0; --i)
            {
                if (--s_pending[i].frames <= 0)
                {
                    Object.Destroy(s_pending[i].texture);
                    s_pending.RemoveAt(i);
                }
            }
        }
    }
}
