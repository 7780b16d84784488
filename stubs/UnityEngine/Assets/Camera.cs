// Part of the stand-in for the Unity engine, written from what the game calls: cameras with Unity's projection maths (nothing is drawn).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }

    // The camera looks down its +Z; screen and viewport origins are at the bottom left; pixels come from Screen.
    public sealed class Camera : Behaviour
    {
        static readonly List<Camera> s_cameras = new List<Camera>();

        float m_fieldOfView = 60f;
        float m_nearClipPlane = 0.3f;
        float m_farClipPlane = 1000f;
        float m_orthographicSize = 5f;
        float m_aspect;
        bool m_aspectSet;
        Rect m_rect = new Rect(0f, 0f, 1f, 1f);

        public Camera() { s_cameras.Add(this); }

        public float fieldOfView { get { return m_fieldOfView; } set { m_fieldOfView = value; } }
        public float nearClipPlane { get { return m_nearClipPlane; } set { m_nearClipPlane = value; } }
        public float farClipPlane { get { return m_farClipPlane; } set { m_farClipPlane = value; } }
        public bool orthographic { get; set; }
        public float orthographicSize { get { return m_orthographicSize; } set { m_orthographicSize = value; } }
        public float depth { get; set; }
        public int cullingMask { get; set; } = -1;
        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
        public Color backgroundColor { get; set; } = new Color(0.19215687f, 0.3019608f, 0.4745098f, 0.019607844f);
        public Rect rect { get { return m_rect; } set { m_rect = value; } }

        // Until it is set, the aspect follows the camera's pixel rectangle (Screen.width / Screen.height for the whole screen).
        public float aspect
        {
            get
            {
                if (m_aspectSet) return m_aspect;
                Rect p = pixelRect;
                return p.height > 0f ? p.width / p.height : 1f;
            }
            set { m_aspect = value; m_aspectSet = true; }
        }

        public Rect pixelRect
        {
            get
            {
                float x0 = Mathf.Clamp01(m_rect.x), y0 = Mathf.Clamp01(m_rect.y);
                float x1 = Mathf.Clamp01(m_rect.x + m_rect.width), y1 = Mathf.Clamp01(m_rect.y + m_rect.height);
                return new Rect(x0 * Screen.width, y0 * Screen.height, (x1 - x0) * Screen.width, (y1 - y0) * Screen.height);
            }
        }

        static bool Usable(Camera c)
        {
            return c != null && c.m_gameObject != null && !c.m_gameObject.m_isAsset && c.enabled && c.m_gameObject.activeInHierarchy;
        }

        // The first enabled camera on an active object tagged "MainCamera", else the first enabled camera.
        public static Camera main
        {
            get
            {
                s_cameras.RemoveAll(c => c == null);
                Camera first = null;
                foreach (Camera c in s_cameras)
                {
                    if (!Usable(c)) continue;
                    if (c.m_gameObject.tag == "MainCamera") return c;
                    if (first == null) first = c;
                }
                // When no usable camera has the "MainCamera" tag, this stub returns the first
                // usable camera it holds. Unity differs: Camera.main is null unless an enabled
                // camera on an active object is tagged "MainCamera".
                return first;
            }
        }


        Vector3 Position { get { return transform.position; } }
        Quaternion Rotation { get { return transform.rotation; } }

        // Half the view's height at distance z along the view (the same at every distance for an orthographic camera).
        float HalfHeight(float z) { return orthographic ? m_orthographicSize : (float)Math.Tan(m_fieldOfView * 0.5f * Math.PI / 180.0) * z; }

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 local = Quaternion.Inverse(Rotation) * (position - Position);
            float h = HalfHeight(local.z);
            return new Vector3((local.x / (h * aspect) + 1f) * 0.5f, (local.y / h + 1f) * 0.5f, local.z);
        }

        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            float h = HalfHeight(position.z);
            Vector3 local = new Vector3((position.x * 2f - 1f) * h * aspect, (position.y * 2f - 1f) * h, position.z);
            return Position + Rotation * local;
        }

        public Vector3 ViewportToScreenPoint(Vector3 position)
        {
            Rect p = pixelRect;
            return new Vector3(p.x + position.x * p.width, p.y + position.y * p.height, position.z);
        }

        public Vector3 ScreenToViewportPoint(Vector3 position)
        {
            Rect p = pixelRect;
            return new Vector3((position.x - p.x) / p.width, (position.y - p.y) / p.height, position.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 position) { return ViewportToScreenPoint(WorldToViewportPoint(position)); }
        public Vector3 ScreenToWorldPoint(Vector3 position) { return ViewportToWorldPoint(ScreenToViewportPoint(position)); }

        // OpenGL conventions, as Unity's matrices: camera space looks down -Z, clip space z from -1 (near) to 1 (far).
        public Matrix4x4 worldToCameraMatrix
        {
            get
            {
                Quaternion r = Rotation;
                Vector3 p = Position, x = r * Vector3.right, y = r * Vector3.up, z = -(r * Vector3.forward);
                Matrix4x4 m = Matrix4x4.identity;
                m.m00 = x.x; m.m01 = x.y; m.m02 = x.z; m.m03 = -Vector3.Dot(x, p);
                m.m10 = y.x; m.m11 = y.y; m.m12 = y.z; m.m13 = -Vector3.Dot(y, p);
                m.m20 = z.x; m.m21 = z.y; m.m22 = z.z; m.m23 = -Vector3.Dot(z, p);
                return m;
            }
        }

        public Matrix4x4 cameraToWorldMatrix
        {
            get
            {
                Quaternion r = Rotation;
                Vector3 p = Position, x = r * Vector3.right, y = r * Vector3.up, z = -(r * Vector3.forward);
                Matrix4x4 m = Matrix4x4.identity;
                m.m00 = x.x; m.m10 = x.y; m.m20 = x.z;
                m.m01 = y.x; m.m11 = y.y; m.m21 = y.z;
                m.m02 = z.x; m.m12 = z.y; m.m22 = z.z;
                m.m03 = p.x; m.m13 = p.y; m.m23 = p.z;
                return m;
            }
        }

        public Matrix4x4 projectionMatrix
        {
            get
            {
                float n = m_nearClipPlane, f = m_farClipPlane, h = HalfHeight(1f);
                Matrix4x4 m = Matrix4x4.zero;
                if (orthographic)
                {
                    m.m00 = 1f / (h * aspect);
                    m.m11 = 1f / h;
                    m.m22 = -2f / (f - n);
                    m.m23 = -(f + n) / (f - n);
                    m.m33 = 1f;
                }
                else
                {
                    m.m00 = 1f / (h * aspect);
                    m.m11 = 1f / h;
                    m.m22 = -(f + n) / (f - n);
                    m.m23 = -2f * f * n / (f - n);
                    m.m32 = -1f;
                }
                return m;
            }
        }
    }
}
