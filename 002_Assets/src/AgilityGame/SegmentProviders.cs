/*
 * Produces the sequence of segment types that forms a course and turns it into segments.
 * TrackSegmentProvider opens with a Start segment, then a set number of plain Short segments, then
 * defers to an ISegmentTypeProvider. A playable segment is always preceded by a Marker.
 * RandomSegmentTypeProvider picks obstacles by weighted random choice with Shorts between them,
 * while SegmentRunTypeProvider replays a configured list of runs.
 */
using System;
using UnityEngine;

using System.Collections.Generic;

namespace AgilityGame
{
    /// <summary>
    ///  This provides a rolling list of different segments.  These are dynamic rather than static.
    /// </summary>
    internal class RandomSegmentProvider : TrackSegmentProvider
    {
        public RandomSegmentProvider(PrefabInstantiater _instantiator, uint _numStartingPlainSegments, int _numObstaclesWithShorts)
            : base(_instantiator,
                new RandomSegmentTypeProvider(_numObstaclesWithShorts),
                _numStartingPlainSegments)
        {
        }
    }

    /// <summary>
    /// Draws obstacle types by weight from its list and holds back WaterPit until enough other
    /// obstacles have been drawn.
    /// </summary>
    internal class RandomSegmentTypeProvider : ISegmentTypeProvider
    {
        private uint m_numObstacles = 0;
		private uint m_requiredNonWaterObstacles = 5;

        //  Relative weights of each segment type; normalised before use.
        private List<CourseProbs> m_courseWeightings;

        /// <summary>
        /// Number of Shorts still owed before the next obstacle.
        /// </summary>
        private int plainCount = 0;

        private float m_numObstaclesWithShortChance = 20;

        internal readonly System.Random m_random = new System.Random();

        internal RandomSegmentTypeProvider(int _numObstaclesWithShorts)
        {
            CourseSegmentDefn.EnsureDefns();

            // Clamped to at least 1, so ReduceProbOfShort never divides by zero.
            m_numObstaclesWithShortChance = Mathf.Max(1, (float)_numObstaclesWithShorts);

			m_courseWeightings = new List<CourseProbs>();
			m_courseWeightings.Add(new CourseProbs(CourseSegmentType.LowFence, 1.0f));
            m_courseWeightings.Add(new CourseProbs(CourseSegmentType.HighFence, 1.0f));
			m_courseWeightings.Add(new CourseProbs(CourseSegmentType.Tunnel, 1.0f));

            // Duplicates are merged before normalising, so each type's share equals its summed
            // weight; the three equal weights become 1/3 each.
            RationaliseWeightings();
            NormaliseWeightings();

			// Sums the weight of obstacle types other than Short and WaterPit. If they have
			// effectively no share, the WaterPit hold-back is dropped; otherwise the reroll loop
			// in NextSegmentType would keep drawing WaterPit.
			float Wtot = 0.0f;
			foreach (var weighting in m_courseWeightings)
			{
				if (weighting.m_type != CourseSegmentType.Short && weighting.m_type != CourseSegmentType.WaterPit)
				{
					Wtot += weighting.m_weighting;
				}
			}
			if (Wtot < 0.01f)
			{
				m_requiredNonWaterObstacles = 0;
			}
		}

        /// <summary>
        /// Folds later duplicates of a type into its first entry, so LowFence 1 and LowFence 2
        /// become LowFence 3. When anything was merged, the list is rebuilt without the zero-weight
        /// entries.
        /// </summary>
        private void RationaliseWeightings()
        {
            int ibound = m_courseWeightings.Count;

            bool dirty = false;

            for (int i = 0; i < ibound; ++i)
            {
                CourseSegmentType type = m_courseWeightings[i].m_type;
                for (int j = i + 1; j < ibound; ++j)
                {
                    if (m_courseWeightings[j].m_type == type)
                    {
                        dirty = true;
                        m_courseWeightings[i].m_weighting += m_courseWeightings[j].m_weighting;
                        m_courseWeightings[j].m_weighting = 0;
                    }
                }
            }

            if (dirty)
            {
                List<CourseProbs> tmp = new List<CourseProbs>();

                foreach (var weighting in m_courseWeightings)
                {
                    if (weighting.m_weighting > 0)
                    {
                        tmp.Add(weighting);
                    }
                }

                m_courseWeightings = tmp;
            }
        }

        /// <summary>
        /// Divides each weight by the total so the weights sum to 1, which the selection in
        /// NextSegmentType relies on. Weights are edited in place because CourseProbs is a class.
        /// </summary>
        private void NormaliseWeightings()
        {
            float sum = 0;
            foreach (var weighting in m_courseWeightings)
            {
                sum += weighting.m_weighting;
            }

            foreach (var weighting in m_courseWeightings)
            {
                weighting.m_weighting /= sum;
            }
        }

        /// <summary>
        /// Scales Short's weight down as obstacles are counted and then renormalises. With a chance
        /// of 20 and 5 obstacles the factor is 15/20 = 0.75; once the count passes the chance, the
        /// weights are left alone.
        /// </summary>
        private void ReduceProbOfShort()
        {
            if (m_numObstacles <= m_numObstaclesWithShortChance)
            {
                float prob = (m_numObstaclesWithShortChance - m_numObstacles) / m_numObstaclesWithShortChance;
                foreach (var weighting in m_courseWeightings)
                {
                    if (weighting.m_type == CourseSegmentType.Short)
                    {
                        weighting.m_weighting *= prob;
                    }
                }
                NormaliseWeightings();
            }
        }

        /// <summary>
        /// Returns Short while Shorts are owed. Otherwise it picks a type by subtracting each
        /// weight from a uniform draw until the draw reaches zero. With three weights of 1/3 and a
        /// draw of 0.5, LowFence leaves about 0.17 and HighFence takes it below zero, so HighFence
        /// is chosen.
        /// </summary>
        public CourseSegmentType NextSegmentType()
        {
            if (plainCount > 0)
            {
                --plainCount;
                return CourseSegmentType.Short;
            }

            CourseSegmentType type = CourseSegmentType.Short;
            // WaterPit is redrawn until m_requiredNonWaterObstacles obstacles have been issued. If
            // rounding leaves the draw above zero after every weight, the type from the previous
            // pass stays, which is Short on the first pass.
            do
            {
                float rand = (float)m_random.NextDouble();

                foreach (var weighting in m_courseWeightings)
                {
                    rand -= weighting.m_weighting;
                    if (rand <= 0)
                    {
                        type = weighting.m_type;
                        break;
                    }
                }
            } while (type == CourseSegmentType.WaterPit && m_numObstacles < m_requiredNonWaterObstacles);

            // Each obstacle is followed by three Shorts.
            plainCount = 3;
            ++m_numObstacles;

            return type;
        }
    }

    /// <summary>
    /// A class rather than a struct, so the foreach loops can change m_weighting in place.
    /// </summary>
    internal class CourseProbs
    {
        internal CourseProbs(CourseSegmentType _type, float _weight)
        {
            m_type = _type;
            m_weighting = _weight;
        }

        internal CourseSegmentType m_type;
        internal float m_weighting = 1;
    }

    internal class SegmentRunProvider : TrackSegmentProvider
    {
        internal SegmentRunProvider(PrefabInstantiater _instantiator, uint _numStartingPlainSegments, SegmentRun[] _sourceArray) 
            : base(_instantiator,
                new SegmentRunTypeProvider(_sourceArray),
                _numStartingPlainSegments)
        {
        }
    }

    /// <summary>
    /// Replays runs from the array, each run as m_num consecutive segments of its type. After the
    /// last entry the index wraps to 1, so entry 0 is used only once, as an opening run. Null
    /// entries and entries with m_num of zero or less are skipped.
    /// </summary>
    internal class SegmentRunTypeProvider : ISegmentTypeProvider
    {
        internal SegmentRunTypeProvider(SegmentRun[] _sourceArray)
        {
            m_segmentRun = _sourceArray;

            m_maxRunIdx = (uint)m_segmentRun.Length;

            // Arrays with fewer than two entries are rejected, because the wrap goes to index 1.
            if (m_maxRunIdx < 2)
            {
                throw new Exception("Segment runs *MUST* have at least two entries.");
            }
        }

        public CourseSegmentType NextSegmentType()
        {
            while (m_curSegment == null && m_segmentRunIdx < m_maxRunIdx)
            {
                m_curSegment = m_segmentRun[m_segmentRunIdx];
                if (++m_segmentRunIdx == m_segmentRun.Length)
                {
                    m_segmentRunIdx = 1;
                }
                if (m_curSegment != null && m_curSegment.m_num <= 0)
                {
                    m_curSegment = null;
                }

                m_runCount = 0;
            }

            if (m_curSegment != null)
            {
                CourseSegmentType res = m_curSegment.m_type;
                // A LowFence run with m_num 3 returns LowFence on three calls; the next call moves
                // to the following entry.
                if (++m_runCount >= m_curSegment.m_num)
                {
                    m_curSegment = null;
                }

                return res;
            }

            return CourseSegmentType.Short;
        }

        private SegmentRun[] m_segmentRun = null;
        private uint m_segmentRunIdx = 0;
        private uint m_runCount = 0;
        private uint m_maxRunIdx = 0;
        private SegmentRun m_curSegment = null;
    }

    /// <summary>
    /// Wraps a type provider with a fixed opening: a Start segment first, then plain Shorts, then
    /// the provider's types.
    /// </summary>
    internal class TrackSegmentProvider : SegmentInstantiator, ISegmentProvider
    {
        public TrackSegmentProvider(PrefabInstantiater _instantiator, ISegmentTypeProvider _typeProvider, uint _numStartingPlainSegments) : base(_instantiator)
        {
            this.m_firstSegment = true;
            m_numInitialPlainSections = _numStartingPlainSegments;
            m_typeProvider = _typeProvider;
        }

        public CourseSegment NextSegment()
        {
            if (m_firstSegment)
            {
                CourseSegment res = CreateSegment(CourseSegmentDefn.Get(CourseSegmentType.Start));

                m_firstSegment = false;

                return res;
            }

            // Emits the playable segment that was held back behind the Marker on the previous
            // call.
            if (m_nextSegmentDefn != null)
            {
                CourseSegment res = CreateSegment(m_nextSegmentDefn);
                m_nextSegmentDefn = null;
                return res;
            }

            // The post-increment makes this comparison inclusive: with 2 starting plain segments,
            // counts 0, 1 and 2 all give Short, so three Shorts follow Start.
            CourseSegmentType type = (m_numInitialPlainSections >= m_sectionCount++) ?
                CourseSegmentType.Short : m_typeProvider.NextSegmentType();

            CourseSegmentDefn defn = CourseSegmentDefn.Get(type);

            // A playable segment is held back and a Marker returned in its place, so the Marker
            // always comes directly before it.
            if (defn.m_playableSegment)
            {
                // This is a little hacky.
                m_nextSegmentDefn = defn;
                defn = CourseSegmentDefn.Get(CourseSegmentType.Marker);
            }

            return CreateSegment(defn);
        }

        private bool m_firstSegment;
        private uint m_numInitialPlainSections;
        private uint m_sectionCount = 0;

        private ISegmentTypeProvider m_typeProvider = null;
        private CourseSegmentDefn m_nextSegmentDefn = null;
    }
}
