// Stand-in for the Unity engine's Input: each frame's touches come from a queue that the start's device input
// and the tests fill; the mouse follows the first touch, as on the phone.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TouchPhase { Began = 0, Moved = 1, Stationary = 2, Ended = 3, Canceled = 4 }

    public struct Touch
    {
        public Touch(int fingerId, Vector2 position, Vector2 deltaPosition, TouchPhase phase)
        {
            this.fingerId = fingerId;
            this.position = position;
            this.deltaPosition = deltaPosition;
            this.phase = phase;
            deltaTime = Time.FrameStep;
            tapCount = 1;
        }
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public float deltaTime { get; set; }
        public int tapCount { get; set; }
        public TouchPhase phase { get; set; }
    }

    public static class Input
    {
        static readonly Queue<Touch[]> s_frames = new Queue<Touch[]>();
        static Touch[] s_touches = new Touch[0];
        static Vector3 s_mousePosition;

        // One frame of touches, played on the next frame that has none queued before it.
        public static void QueueFrame(params Touch[] touches) { s_frames.Enqueue(touches); }
        public static int QueuedFrames { get { return s_frames.Count; } }

        internal static void Reset()
        {
            s_frames.Clear();
            s_touches = new Touch[0];
            s_mousePosition = Vector3.zero;
        }

        internal static void NextFrame()
        {
            s_touches = s_frames.Count > 0 ? s_frames.Dequeue() : new Touch[0];
            if (s_touches.Length > 0) s_mousePosition = s_touches[0].position;
        }

        public static Touch[] touches { get { return (Touch[])s_touches.Clone(); } }
        public static int touchCount { get { return s_touches.Length; } }
        public static Vector3 mousePosition { get { return s_mousePosition; } }

        static bool FirstTouch(params TouchPhase[] phases)
        {
            return s_touches.Length > 0 && System.Array.IndexOf(phases, s_touches[0].phase) >= 0;
        }
        public static bool GetMouseButton(int button) { return button == 0 && FirstTouch(TouchPhase.Began, TouchPhase.Moved, TouchPhase.Stationary); }
        public static float GetAxis(string axisName) { return 0f; }
        public static void ResetInputAxes() { }
    }
}
