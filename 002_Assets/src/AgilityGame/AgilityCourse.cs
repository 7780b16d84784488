/*
 * Keeps a strip of course segments laid end to end along z, each taking Length() times 100 units,
 * so the cat has track ahead of it and some behind. The linked list holds the newest,
 * furthest-forward segment at First and the oldest at Last. The constructor lays one segment and
 * then calls Update. Update drags every segment back and calls MaintainCourse, which trims
 * segments behind the trail distance and adds new ones from the ISegmentProvider until the lead
 * distance is covered. Callers pass in the cat's current node so that segment is never trimmed.
 */
using System;
using UnityEngine;

using System.Collections.Generic;

namespace AgilityGame
{
    /// <summary>
    ///  Creates and maintains the course we expect the cat to follow in the current available space.
    /// </summary>
    /// <remarks>
    ///  Goals...
    ///   No visible popping.
    ///   Provide the cat with at least _desLeadDist of travel in front of it.
    ///   Provide _desTrailDist of travel behind the cat.
    ///   
    ///  This is in-so-far as possible.  Otherwise always keep the stuff behind the cat, and a few segments in front.
    /// </remarks>
    internal class AgilityCourse
    {
        internal AgilityCourse(ISegmentProvider _sp,
                               Vector3 _startingPosition,
                               float _frontDist,
                               float _backDist)
        {
            CourseSegmentDefn.CreateBanners();

            m_desLeadDist = _frontDist;
            m_desTrailDist = _backDist;

            m_courseStartPos = _startingPosition;

            // A null provider leaves the course disabled and empty, so MaintainCourse only trims
            // and never adds.
            if (_sp != null)
            {
                m_segmentProvider = _sp;
                Enabled = true;

                // The first segment sits at the start position; the Update below pulls it back by
                // the trail distance and then fills the lead.
                AddSegmentToCourse();

                if(FrontEnd.GUI.CurrentLocationScreen.GetCurrentIsland() == FrontEnd.CurrentLocation.Island.Canira)
                {
                    Update(null, _backDist);
                }
                else
                {
                    Update(null, _backDist);
                }
              
            }
            else
            {
                Enabled = false;
            }
        }

        /// <summary>
        /// Last is the oldest segment, the one furthest behind, and Update uses it as the anchor
        /// when re-laying the course.
        /// </summary>
        internal LinkedListNode<CourseSegment> GetStartingNode()
        {
            return m_segments.Last;
        }

        /// <summary>
        /// Walks from the rearmost segment forward and returns the first one that starts beyond the
        /// course start z, or First if none does. With a single segment it returns that segment. It
        /// expects at least one segment.
        /// </summary>
        internal LinkedListNode<CourseSegment> GetGoodStartNode()
        {
            LinkedListNode<CourseSegment> end = m_segments.Last;
            LinkedListNode<CourseSegment> node = end.Previous;

            while (node != null)
            {
                end = node;
                if (end.Value.GetOffset().z > m_courseStartPos.z)
                {
                    break;
                }

                node = end.Previous;
            }

            return end;
        }

        internal bool Enabled
        {
            get;
            set;
        }

        /// <summary>
        /// Shifts the rear segment back by _dragBack and re-lays every segment contiguously ahead
        /// of it. For example, a rear segment at z 0 with lengths 2 then 1 and a drag of 50 gives
        /// offsets -50 and 150. It then trims and refills.
        /// </summary>
        internal void Update(LinkedListNode<CourseSegment> _curCatSegment, float _dragBack)
        {
            LinkedListNode<CourseSegment> node = GetStartingNode();
            if (node != null)
            {
                Vector3 pos = node.Value.GetOffset();

                pos.z -= _dragBack;

                do
                {
                    node.Value.SetOffset(pos);
                    pos.z += node.Value.Length() * 100;
                    node = node.Previous;
                } while (node != null);
            }

            MaintainCourse(_curCatSegment);
        }

        internal void MaintainCourse(LinkedListNode<CourseSegment> _curCatSegment)
        {
            // Segments whose far edge lies behind this are dropped. With start z 0 and trail 400,
            // a segment at -600 of length 1 ends at -500 and is removed.
            float findOffset = m_courseStartPos.z - m_desTrailDist;

            // Trimming stops at the cat's segment, so the node the caller holds stays in the list.
            while (m_segments.Last != null && m_segments.Last != _curCatSegment)
            {
                CourseSegment cs = m_segments.Last.Value;
                float leadEdge = cs.GetOffset().z + (100 * cs.Length());
                if (leadEdge < findOffset)
                {
                    cs.DestroyObjects();
                    m_segments.RemoveLast();
                }
                else
                {
                    break;
                }
            }

            if (Enabled)
            {
                if (_curCatSegment != null)
                {
                    //  Make sure that the current segment of the cat is on the course
                    LinkedListNode<CourseSegment> tmp = _curCatSegment;
                    // Walks forward from the cat's node to the list head, counting the cat's
                    // segment and every segment ahead of it.
                    LinkedListNode<CourseSegment> nxt = tmp;
                    int count = 0;
                    while (nxt != null)
                    {
                        tmp = nxt;
                        nxt = tmp.Previous;
                        ++count;
                    }

                    if (tmp != m_segments.First)
                    {
                        throw new Exception("The cat is on a course segment that is *not* on the course. This is a BUG.");
                    }

                    // Guarantees at least three segments from the cat's one forward, the cat's own
                    // segment included.
                    for (; count < 3; ++count)
                    {
                        AddSegmentToCourse();
                    }
                }
                if (m_segments.First == null)
                {
                    AddSegmentToCourse();
                }

                // Keeps adding until the front segment begins at or beyond start plus lead
                // distance; with start 0 and lead 1200, the front must start at z 1200 or more.
                float findLastOffset = m_courseStartPos.z + m_desLeadDist;
                while (m_segments.First.Value.GetOffset().z < findLastOffset)
                {
                    AddSegmentToCourse();
                }
            }
        }

        //  Helper methods.
        private void AddSegmentToCourse()
        {
            // New segments go on the front, starting where the current front ends, or at the
            // course start when the list is empty.
            LinkedListNode<CourseSegment> curStart = m_segments.First;

            Vector3 pos;
            if (curStart != null)
            {
                pos = curStart.Value.GetOffset();
                pos.z += curStart.Value.Length() * 100;
            }
            else
            {
                pos = m_courseStartPos;
            }

            CourseSegment cs = m_segmentProvider.NextSegment();
            cs.SetOffset(pos);

            m_segments.AddFirst(cs);
        }

        //  Member variables
        private ISegmentProvider m_segmentProvider;
        private LinkedList<CourseSegment> m_segments = new LinkedList<CourseSegment>();

        private float m_desLeadDist = 1200;
        private float m_desTrailDist = 400;

        public float m_gridLength = 100;
        public float m_gridOffset = 0;

        private Vector3 m_courseStartPos;
    }
}
