/*
 * Describes motion as time-based pieces. Each concrete trajectory supplies its own PureAtTime and
 * ClosestPointIgnoringHeight, while the base stores start and end state and a duration that starts
 * unbounded and is shortened by TruncateTo. Factory methods build each piece and then truncate it,
 * so Duration, EndPos and EndVel only make sense after Create returns. Ballistic pieces fall under
 * the shared static Gravity, flat pieces slow to rest under a fixed drag, and CompositeTrajectory
 * chains pieces end to end, mapping a global time onto the segment that covers it.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

namespace BallGame
{
    // calculates a trajectory. At any given time will return the position relative to the start if we're going along that trajectory
    public abstract class Trajectory
    {
        /// <summary>
        /// Shared by every ballistic piece; it must be set through SetDefaultGravity before any
        /// BallisticTrajectory is created, since Init divides by it.
        /// </summary>
        public static float Gravity { get; private set; }
        private Vector3 m_startPos;
        private Vector3 m_endPos;
        private Vector3 m_startVel;
        private Vector3 m_endVel;
        /// <summary>
        /// Extra offset blended in by AtTimeAdjusted; it is zero until assigned.
        /// </summary>
        private Vector3 m_adjustment;
        private float m_duration;

        internal static void SetDefaultGravity(float _g)
        {
            Gravity = _g;
        }

        // return the position at the stated time, false if the final position is used
        public abstract bool PureAtTime(float _time, out uint _segment, out Vector3 _pos, out Vector3 _vel);
        public abstract void ClosestPointIgnoringHeight(Vector3 _tgt, out Vector3 _pos, out Vector3 _vel, out float _time);

        /// <summary>
        /// End position starts equal to the start and duration at float.MaxValue, so the first
        /// TruncateTo with any finite time takes effect; m_endVel stays zero until then.
        /// </summary>
        protected Trajectory(Vector3 _pos, Vector3 _vel)
        {
            m_endPos = _pos;
            m_startPos = _pos;
            m_startVel = _vel;
            m_duration = float.MaxValue;
        }

        public Vector3 StartPos()
        {
            return m_startPos;
        }

        public Vector3 EndPos()
        {
            return m_endPos;
        }

        public Vector3 StartVel()
        {
            return m_startVel;
        }

        public Vector3 EndVel()
        {
            return m_endVel;
        }

        public float Duration()
        {
            return m_duration;
        }

        internal Vector3 Adjustment
        {
            set { m_adjustment = value; }

            get { return m_adjustment; }
        }

        public bool AtTimeAdjusted(float _time, out uint _segment, out Vector3 _pos, out Vector3 _vel)
        {
            bool result = PureAtTime(_time, out _segment, out _pos, out _vel);

            // A zero duration would make the blend fraction divide by zero, so the adjustment is
            // skipped and the pure position returned.
            if (Duration() > 0.0f)
            {
                // The offset grows linearly with time: with a duration of 4, time 1 adds a quarter
                // of Adjustment, and the full offset lands at the end.
                _pos = _pos + m_adjustment * (_time / Duration());
            }

            return result;
        }

        /// <summary>
        /// Only ever shortens: a time at or beyond the current duration changes nothing.
        /// </summary>
        internal virtual void TruncateTo(float _time)
        {
            if (_time < m_duration)
            {
                uint seg;
                Vector3 pos;
                Vector3 vel;

                // Evaluated while m_duration still holds the old, longer value, so subclasses that
                // clamp to Duration sample the real position at _time rather than an endpoint.
                PureAtTime(_time, out seg, out pos, out vel);

                m_endVel = vel;
                m_endPos = pos;
                m_duration = _time;
            }
        }
    }

    // concatenation of trajectories
    public class CompositeTrajectory : Trajectory
    {
        /// <summary>
        /// Segments in play order; each segment's own time starts at zero, and composite time is
        /// the running sum of earlier durations.
        /// </summary>
        private LinkedList<Trajectory> m_trajectories;
        private readonly float m_discRiseTime;
        private readonly float m_discRollStart;
        private readonly float m_discRollEnd;

        /// <summary>
        /// The list must be non-empty, because the start state is read from its first segment.
        /// </summary>
        private CompositeTrajectory(LinkedList<Trajectory> _trajectories, float _riseTime, float _rollStart, float _rollEnd)
            : base(_trajectories.First.Value.StartPos(), _trajectories.First.Value.StartVel())
        {
            m_discRiseTime = _riseTime;
            m_discRollStart = _rollStart;
            m_discRollEnd = _rollEnd;

            m_trajectories = _trajectories;
        }

        public float RiseTime()
        {
            return m_discRiseTime;
        }

        public float RollStart()
        {
            return m_discRollStart;
        }

        public float RollEnd()
        {
            return m_discRollEnd;
        }

        public static CompositeTrajectory Create(LinkedList<Trajectory> _trajectories, float _maxTime, float _riseTime, float _rollStart, float _rollEnd)
        {
            CompositeTrajectory result = new CompositeTrajectory(_trajectories, _riseTime, _rollStart, _rollEnd);

            float duration = 0.0f;

            foreach (Trajectory trajectory in result.m_trajectories)
            {
                duration += trajectory.Duration();
            }

            // The total can be capped by _maxTime; segments of 2 and 3 with a max of 4 end the
            // composite at 4, inside the second segment.
            result.TruncateTo(Math.Min(duration, _maxTime));

            return result;
        }

        public static CompositeTrajectory Create(LinkedList<Trajectory> _trajectories, float _maxTime)
        {
            return Create(_trajectories, _maxTime, 0.0f, 0.0f, 0.0f);
        }

        internal override void TruncateTo(float _time)
        {
            base.TruncateTo(_time);
            float time = 0.0f;

            for (LinkedListNode<Trajectory> node = m_trajectories.First; node != null; node = node.Next)
            {
                time += node.Value.Duration();

                // Keeps the first segment whose cumulative end passes _time and drops every later
                // one. With durations 2, 3 and 4 truncated to 4, the sums are 2 and then 5 > 4, so
                // the third is removed. The kept segment itself is not shortened, and if no
                // cumulative sum exceeds _time the list is left whole.
                if (time > _time)
                {
                    while (m_trajectories.Last != node)
                    {
                        m_trajectories.RemoveLast();
                    }

                    break;
                }
            }
        }

        public override bool PureAtTime(float _time, out uint _segmentNum, out Vector3 _pos, out Vector3 _vel)
        {
            _segmentNum = 0;

            if (_time < 0.0f)
            {
                _pos = StartPos();
                _vel = StartVel();
                return false;
            }

            float timeRemaining = _time;

            foreach(Trajectory trajectory in m_trajectories)
            {
                // timeRemaining is the time local to the current segment. With durations 2 and 3
                // at time 3.5, the first is skipped, leaving 1.5 and segment 1, which is then
                // sampled at 1.5.
                if(timeRemaining < trajectory.Duration() )
                {
                    uint throwAwayVar;
                    return trajectory.PureAtTime(timeRemaining, out throwAwayVar, out _pos, out _vel);
                }

                timeRemaining -= trajectory.Duration();
                ++_segmentNum;
            }

            // Past every segment, the last segment's end state is returned and _segmentNum equals
            // the number of segments.
            _pos = m_trajectories.Last.Value.EndPos();
            _vel = m_trajectories.Last.Value.EndVel();

            return false;
        }

        /// <summary>
        /// Each segment reports its own nearest point in the horizontal plane, and its local time
        /// is shifted by the summed durations of earlier segments to give composite time.
        /// </summary>
        public override void ClosestPointIgnoringHeight(Vector3 _tgt, out Vector3 _pos, out Vector3 _vel, out float _time)
        {
            _pos = StartPos();
            _vel = StartVel();
            _time = 0.0f;

            float closestDist = float.MaxValue;

            Vector3 thisPos;
            Vector3 thisVel;
            float thisTime;

            float currentStart = 0.0f;

            foreach(Trajectory trajectory in m_trajectories )
            {
                trajectory.ClosestPointIgnoringHeight(_tgt, out thisPos, out thisVel, out thisTime);

                Vector2 delta = new Vector2(_tgt.x - thisPos.x, _tgt.z - thisPos.z);
                float dist = delta.magnitude;

                if (dist < closestDist)
                {
                    closestDist = dist;
                    _pos = thisPos;
                    _vel = thisVel;
                    _time = thisTime + currentStart;
                }
                else
                {
                    // Stops at the first segment that does not get strictly closer than the best
                    // so far, so later segments are not examined once distance stops falling; on a
                    // tie the earlier segment wins.
                    break;
                }

                currentStart += trajectory.Duration();
            }
        }
    }

    // output a trajectory that is like a ball thrown through the air
    public class BallisticTrajectory : Trajectory
    {
        private BallisticTrajectory(Vector3 _startPos, Vector3 _vel)
            : base(_startPos, _vel)
        {
        }

        /// <summary>
        /// Duration is the time to land at height zero; Create runs this straight after
        /// construction, and it is the only path that sets a ballistic duration.
        /// </summary>
        private void Init()
        {
            float height = StartPos().y;
            float startTime = 0.0f;

            if (StartVel().y > 0.0f)
            {
                // if the starting vector is directed upwards we need to cut off the bit up to the peak
                float timeToPeak = StartVel().y / Trajectory.Gravity;

                // Height at the peak is h + vy²/2g; for h = 0, vy = 10 and g = 10, the peak is 5
                // after 1 second.
                height += StartVel().y * timeToPeak + 0.5f * -Trajectory.Gravity * timeToPeak * timeToPeak;
                startTime = timeToPeak;
            }

            // A start at or below zero with no upward speed gives a zero-length trajectory.
            if (height > 0)
            {
                // if we don't start on the ground we need to add time before we hit it
                float downVel = Math.Max(-StartVel().y, 0.0f);
                // Solves h = v t + 0.5 g t² for the positive root, with v the downward speed. When
                // the start went upward the fall begins at the peak with v = 0; continuing the
                // example, falling 5 under g = 10 takes 1 second, so landing is at 2.
                float timeToGround = ((float)Math.Sqrt(downVel * downVel + height * 2.0f * Trajectory.Gravity) - downVel) / Trajectory.Gravity;

                startTime += timeToGround;
                TruncateTo(startTime);
            }
            else
            {
                // if we start on the ground the trajectory should be boring
                TruncateTo(0.0f);
            }
        }

        public static BallisticTrajectory Create(Vector3 _startPos, Vector3 _vel)
        {
            BallisticTrajectory result = new BallisticTrajectory(_startPos, _vel);
            result.Init();
            return result;
        }

        public override bool PureAtTime(float _time, out uint _segmentNum, out Vector3 _pos, out Vector3 _vel)
        {
            _segmentNum = 0;

            if (_time < 0.0f)
            {
                _pos = StartPos();
                _vel = StartVel();
                return false;
            }

            float time = _time;
            bool result = true;

            // Times past the end are clamped to the landing moment and reported with false;
            // negative times return the start state.
            if (_time > Duration())
            {
                time = Duration();
                result = false;
            }

            Vector3 pos = StartVel() * time;
            pos.y -= 0.5f * Trajectory.Gravity * time * time;
            _pos = pos + StartPos();

            _vel = StartVel();
            _vel.y -= Trajectory.Gravity * time;

            return result;
        }

        public override void ClosestPointIgnoringHeight(Vector3 _tgt, out Vector3 _pos, out Vector3 _vel, out float _time)
        {
            Vector3 delta = _tgt - StartPos();
            Vector3 trajDelta = EndPos() - StartPos();

            Vector2 flatDelta = new Vector2(delta.x, delta.z);
            Vector2 flatTrajDelta = new Vector2(trajDelta.x, trajDelta.z);
            float trajMag = flatTrajDelta.magnitude;

            flatTrajDelta.Normalize();

            // trajParam is the fraction of the horizontal chord from start to landing that the
            // target projects onto. Horizontal velocity is constant, so position along the chord
            // is linear in time and the same fraction of Duration is the matching time; fraction
            // 0.25 of a 2 second flight gives time 0.5.
            float trajParam = Vector2.Dot(flatTrajDelta, flatDelta) / trajMag;

            if (trajParam <= 0)
            {
                _pos = StartPos();
                _vel = StartVel();
                _time = 0.0f;
                return;
            }
            else if (trajParam >= 1.0f)
            {
                _pos = EndPos();
                // End velocity is rebuilt from start velocity and gravity rather than read from
                // EndVel; both give the same value after Create.
                _vel = StartVel();
                _vel.y -= Trajectory.Gravity * Duration();
                _time = Duration();
                return;
            }
            else
            {
                _time = Duration() * trajParam;

                uint throwAway;
                PureAtTime(_time, out throwAway, out _pos, out _vel);
                return;
            }
        }
    }

    // flat trajectory: only we're dealing with wind resistance and drag rather than gravity
    public class FlatTrajectory : Trajectory
    {
        /// <summary>
        /// With drag 1, a piece lasts as many seconds as its start speed in units per second.
        /// </summary>
        private const float m_linearDrag = 1.0f;
        private readonly Vector3 m_drag;
        private readonly float m_startSpeed;
        
        private FlatTrajectory(Vector3 _startPos, Vector3 _vel)
            : base(_startPos, _vel)
        {
            m_startSpeed = StartVel().magnitude;
            float duration = 0.0f;

            if (m_startSpeed > 0)
            {
                duration = m_startSpeed / m_linearDrag;
                // Deceleration points against the start velocity with magnitude m_linearDrag, so
                // velocity reaches exactly zero at the end. A start velocity of (3,0,4) has speed
                // 5, lasts 5 seconds and gets drag (-0.6,0,-0.8).
                m_drag = -(StartVel() / duration);
            }
        }

        public static FlatTrajectory Create(Vector3 _startPos, Vector3 _vel)
        {
            FlatTrajectory result = new FlatTrajectory(_startPos, _vel);

            // Zero start speed gives zero duration and leaves the drag at zero, so the piece stays
            // at its start.
            float duration = result.m_startSpeed / m_linearDrag;
            result.TruncateTo(duration);
            return result;
        }

        public override bool PureAtTime(float _time, out uint _segmentNum, out Vector3 _pos, out Vector3 _vel)
        {
            _segmentNum = 0;

            if (_time < 0.0f)
            {
                _pos = StartPos();
                _vel = StartVel();
                return false;
            }

            float time = _time;
            bool result = true;

            if (_time > Duration())
            {
                time = Duration();
                result = false;
            }

            Vector3 pos = StartVel() * time;
            // Continuing the example, at time 5 the offset is (15,0,20) + 0.5·drag·25 =
            // (7.5,0,10), a travel of 12.5, which equals speed²/2.
            pos += 0.5f * m_drag * time * time;
            _pos = pos + StartPos();

            _vel = StartVel();
            _vel = _vel + m_drag * time;

            return result;
        }

        public override void ClosestPointIgnoringHeight(Vector3 _tgt, out Vector3 _pos, out Vector3 _vel, out float _time)
        {
            Vector3 delta = _tgt - StartPos();
            Vector3 trajDelta = EndPos() - StartPos();

            Vector2 flatDelta = new Vector2(delta.x, delta.z);
            Vector2 flatTrajDelta = new Vector2(trajDelta.x, trajDelta.z);
            float trajMag = flatTrajDelta.magnitude;

            flatTrajDelta.Normalize();

            float trajParam =  Vector2.Dot(flatTrajDelta, flatDelta) / trajMag;

            if( trajParam <= 0.0f )
            {
                _pos = StartPos();
                _vel = StartVel();
                _time = 0.0f;
                return;
            }
            else if (trajParam >= 1.0f)
            {
                _pos = EndPos();
                _vel = StartVel();
                _vel = _vel + m_drag * Duration();
                _time = Duration();
                return;
            }

            // Motion is along a straight line, so the nearest point is the projection itself;
            // travel is not linear in time, though, so the time is solved from the distance below.
            Vector3 offset = trajDelta * trajParam;
            _pos = StartPos() + offset;
            float dist = offset.magnitude;

            // d = ut + 0.5at^2
            // 0.5at^2 + ut - s = 0
            // then x = (-u + sqrt(u^2 - 4(0.5*a*-s)))/(2*0.5*a)

            float a = -0.5f * m_linearDrag;
            float u = m_startSpeed;
            float c = -dist;
            // This works out to u² - 2d with drag 1, and it stays non-negative because the
            // projected distance never exceeds the total travel u²/2.
            float discriminant = u * u - 4.0f * a * c;

            // get the time of closest approach
            float t = (-u + (float)Math.Sqrt(discriminant)) / (2.0f * a);

            // With a = -0.5 the root simplifies to t = u - sqrt(u² - 2d), the earlier of the two
            // times the distance is reached; u = 5 and d = 12.5 give t = 5, and d = 0 gives t = 0.
            _time = t;
            _vel = StartVel() + m_drag * _time;
        }
    }
}
