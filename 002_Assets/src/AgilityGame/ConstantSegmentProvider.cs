/*
 * Supplies segments that are all of one type, building each with the inherited instantiator;
 * definitions are ensured on construction, before any lookup.
 */
using UnityEngine;


namespace AgilityGame
{
    internal class ConstantSegmentProvider : SegmentInstantiator, ISegmentProvider
    {
        public ConstantSegmentProvider(PrefabInstantiater _instantiator, CourseSegmentType _type) : base(_instantiator)
        {
            CourseSegmentDefn.EnsureDefns();

            m_segType = _type;
        }

        public CourseSegment NextSegment()
        {
            return CreateSegment(m_segType);
        }

        private CourseSegmentType m_segType = CourseSegmentType.Background;
    }
}
