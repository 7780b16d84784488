namespace GUIEngine
{
    using System.Collections.Generic;
    using UnityEngine;

    // Records the taps that the gesture system sees, for the GUI crawler's playback script.
    public class GUICrawlerScriptRecorder
    {
        private static GUICrawlerScriptRecorder s_instance;
        private List<Vector2> m_taps = new List<Vector2>();

        public static GUICrawlerScriptRecorder Instance
        {
            get
            {
                if (s_instance == null)
                {
                    s_instance = new GUICrawlerScriptRecorder();
                }
                return s_instance;
            }
        }

        public void AddTap(Vector2 _position)
        {
            m_taps.Add(_position);
        }
    }
}
