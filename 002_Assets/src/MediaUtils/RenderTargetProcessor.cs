using System;
using UnityEngine;

namespace MediaUtils
{
    // Grabs what the camera renders into a texture of a given size: StartRenderTargetGrab asks for one, the PhotoGrab
    // on the camera takes it after the frame is drawn, then GrabbedNewRenderTarget fires. SavePicture puts a picture
    // in the phone's media library.
    public class RenderTargetProcessor
    {
        public delegate void GrabEventHandler(object _sender);
        public event GrabEventHandler GrabbedNewRenderTarget;

        private static RenderTargetProcessor s_instance = null;
        public static RenderTargetProcessor Get
        {
            get
            {
                if (s_instance == null)
                    s_instance = new RenderTargetProcessor();
                return s_instance;
            }
        }

        private int m_width;
        private int m_height;
        private bool m_grabRequested = false;
        private Texture2D m_texture = null;

        public bool RenderTargetGrabComplete { get; private set; }

        public void StartRenderTargetGrab(int _height, int _width)
        {
            m_width = _width;
            m_height = _height;
            m_grabRequested = true;
            RenderTargetGrabComplete = false;
        }

        public Texture2D GetRenderTargetGrabTexture()
        {
            return m_texture;
        }

        // From PhotoGrab once the camera has drawn the frame.
        public void GrabRenderTarget(TextureFormat _format)
        {
            if (!m_grabRequested)
                return;

            m_grabRequested = false;
            // The phone's back buffer stands portrait; PhotoCat's WP8 adjustments turn the grab to the landscape screen.
            m_texture = new Texture2D(m_height, m_width, _format, false);
            m_texture.ReadPixels(new Rect(0, 0, m_height, m_width), 0, 0);
            m_texture.Apply();
            RenderTargetGrabComplete = true;
            if (GrabbedNewRenderTarget != null)
                GrabbedNewRenderTarget(this);
        }

        public void SavePicture(Texture2D _picture, Action _onSuccess, Action _onFailure)
        {
            if (Windows8PhotoPlugin.SaveImage != null)
                Windows8PhotoPlugin.SaveImage(_picture, _onSuccess, _onFailure);
            else if (_onFailure != null)
                _onFailure();
        }
    }
}
