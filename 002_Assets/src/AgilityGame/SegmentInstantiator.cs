/*
 * Builds a CourseSegment from a definition, instantiating each listed prefab by chance and placing
 * it at its stored offset within the segment. The overload that takes a type only looks up the
 * definition.
 */
using System;
using UnityEngine;


namespace AgilityGame
{
    //  I make this class its' own thing so I can cheat in the editor more easily
    internal class SegmentInstantiator
    {
        internal SegmentInstantiator(PrefabInstantiater _instantiator)
        {
            m_instantiator = _instantiator;
        }

        internal CourseSegment CreateSegment(CourseSegmentType _type)
        {
            return CreateSegment(CourseSegmentDefn.Get(_type));
        }

        internal CourseSegment CreateSegment(CourseSegmentDefn _defn)
        {
            CourseSegment cs = new CourseSegment(_defn);

            foreach (var values in _defn.m_prefabs)
            {
                // NextDouble returns a value in [0, 1), so a probability of 1 always spawns the
                // prefab and 0.25 spawns it about a quarter of the time.
                if (values.m_probability >= m_random.NextDouble())
                {
                    PrefabbedObject obj = m_instantiator.Instantiate(values.m_name);
                    // A prefab the instantiator cannot produce is skipped.
                    if (obj != null)
                    {
                        obj.m_objectOffset = new Vector3(values.m_x, values.m_y, values.m_z);
                        obj.m_flags = values.m_flags;

                        cs.AddObject(obj);
                    }
                }
            }

            cs.SetCondition(PrefabFlags.StartingFlags);

            return cs;
        }

        //  Member data
        private readonly PrefabInstantiater m_instantiator;
        internal readonly System.Random m_random = new System.Random();
    }
}
