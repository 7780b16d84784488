using System.Collections.Generic;
using GestureLib;
using UnityEngine;

namespace GUIEngine
{
    public class GUIManager
    {
        /// <summary>
        /// The GUIRenderer that all GUIObjects in any of the GUIManager's registered screens will use.
        /// </summary>
        public GUIRenderer Renderer;
        /// <summary>
        /// The rendering context, providing info about the render area that GUIObjects might need during rendering.
        /// </summary>
        public GUIRenderContext RenderContext = new GUIRenderContext();
        /// <summary>
        /// The update context, providing highly generic update-time info that GUIObjects might need during update.
        /// </summary>
        public GUIUpdateContext UpdateContext = new GUIUpdateContext();
        /// <summary>
        /// The input context, providing any info about input during the latest evaluation of input events.
        /// </summary>
        public GUIInputContext InputContext = new GUIInputContext();

        public GUIScreenManager ScreenManager {
            get;
            // constructed once, managed internally
            internal set;
        }

        /// <summary>
        /// Static, so one backdrop is shared by every GUIManager.
        /// </summary>
        public static Texture2D Backdrop = null;    // set to texture to draw as global backdrop

        public GUIManager(GUIRenderer _renderer)
        {
            Renderer = _renderer;

            ScreenManager = new GUIScreenManager(this);

            RenderContext.Renderer = Renderer;
            RenderContext.Bounds   = Renderer.Bounds;
            RenderContext.Transform = new GUITransform();

            // Keeps RenderContext.Bounds in step with screen resizes. The handler captures this
            // manager, so the event holds a reference to it.
            FrontEnd.GUI.OnScreenSizeChanged += (GUIRectangle newBounds) => { RenderContext.Bounds = newBounds; };
        }

        public void Initialize()
        {
        }

        public void Update(float _frameTime)
        {
            UpdateContext.FrameTime = _frameTime;
            ScreenManager.Update(UpdateContext);
            if (Debug.isDebugBuild) {
                GUICrawler.Instance.Update(_frameTime);
            }
        }

        public void Draw(float _frameTime)
        {
            RenderContext.FrameTime = _frameTime;
            Renderer.RenderBegin();
            // With no active screen, a black quad is rendered straight away, before the backdrop
            // and screens are added.
            if (ScreenManager.ActiveScreen == null) {
                Renderer.DrawScreenQuad(GUIColour.Black, GUILayer.Bottom);
                Renderer.Render();
            }
            if (Backdrop != null) {
                // Stretches the backdrop to fill the renderer bounds, so 1024x768 bounds over a
                // 512x512 texture give a scale of (2, 1.5).
                Vector2 scale = Vector2.Scale(new Vector2(Renderer.Bounds.Width, Renderer.Bounds.Height), new Vector2(1.0f / Backdrop.GetWidth(), 1.0f / Backdrop.GetHeight()));
                Renderer.Add(Backdrop, Vector2.zero, scale, new GUIRectangle(0.0f, 0.0f, (float)Backdrop.GetWidth(), (float)Backdrop.GetHeight()), GUIColour.White, Vector2.zero, 0.0f, 0.0f, GUILayer.Bottom);
            }
            ScreenManager.Draw(RenderContext);
            Renderer.RenderEnd();
        }

        public void HandleInput(List<GestureState> _gestures, bool _captureAllTouches)
        {
            // BeginUpdate and EndUpdate bracket the screens' input handling, so the context only
            // holds this evaluation's gestures.
            InputContext.BeginUpdate(_gestures, _captureAllTouches);
            ScreenManager.HandleInput(InputContext);
            InputContext.EndUpdate();
        }
    }
}
