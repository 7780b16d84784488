/*
 * Provides one shared GestureSystem, created on first access to Instance and reused afterward.
 */
using GestureLib;
using UnityEngine;

namespace GameCodeShared
{
    public static class GlobalGestureSystem
    {
        private static GestureSystem m_instance = null;

        public static GestureSystem Instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = new GestureSystem();
                }
                return m_instance;
            }
        }
    }
}
