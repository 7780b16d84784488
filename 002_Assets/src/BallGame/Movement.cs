/*
 * Describes one cat move between two position indices and the animation names that can play it, in
 * a form XmlSerializer reads and writes.
 */
using UnityEngine;
using System.Xml.Serialization;

namespace BallGame
{
    public class Movement
    {
        public Movement() {}
        public Movement(uint _src, uint _dst) 
        {
            m_srcIdx = _src;
            m_dstIdx = _dst;
        }
        // Members
        public uint m_srcIdx;
        public uint m_dstIdx;
        public string[] m_anims = new string[0];
    }
}
