/*
 * ExtendFrom is the way in: it starts an arc at another trajectory's end position and velocity,
 * then cuts it to the shorter of the turn's time and the height function's duration. PureAtTime
 * gives position and velocity in closed form, and ClosestPointIgnoringHeight samples it.
 */
using UnityEngine;

namespace BallGame
{
    // curved portion of a disc's flight: carries on from the previous portion at the same ground speed, turning
    // through an angle (radians, positive turns left) around a circle of the given radius, with the height still
    // following the disc's height function
    public class CurvedTrajectory : DiscTrajectory
    {
        private readonly float m_turnRate;
        private readonly float m_groundSpeed;
        private readonly float m_startHeading;

        private CurvedTrajectory(Vector3 _startPos, Vector3 _vel, DiscHeightFn _heightFn, float _angle, float _radius)
            : base(_startPos, _vel, _heightFn)
        {
            m_groundSpeed = new Vector2(_vel.x, _vel.z).magnitude;
            // Signed angular speed in radians per second, ground speed over radius with the
            // angle's sign; a zero radius gives zero, a straight path. Speed 10, radius 5, angle
            // -1 gives -2.
            m_turnRate = _radius > 0.0f ? Mathf.Sign(_angle) * m_groundSpeed / _radius : 0.0f;
            // Heading in the x-z plane, measured from +x towards +z.
            m_startHeading = Mathf.Atan2(_vel.z, _vel.x);
        }

        public static DiscTrajectory ExtendFrom(DiscTrajectory _traj, float _angle, float _radius)
        {
            CurvedTrajectory result = new CurvedTrajectory(_traj.EndPos(), _traj.EndVel(), _traj.NextHeightFn(), _angle, _radius);
            // Angle 1 at rate 2 gives 0.5 s; a zero rate gives 0, so that extension has no length.
            float turnDuration = result.m_turnRate != 0.0f ? Mathf.Abs(_angle / result.m_turnRate) : 0.0f;
            result.TruncateTo(Mathf.Min(turnDuration, result.m_heightFn.GetDuration()));
            return result;
        }

        public override bool PureAtTime(float _time, out uint _segmentNum, out Vector3 _pos, out Vector3 _vel)
        {
            _segmentNum = 0;
            // Reports whether the time lies inside the portion; times outside are clamped to its
            // ends.
            bool result = _time >= 0.0f && _time <= Duration();
            float time = Mathf.Clamp(_time, 0.0f, Duration());
            float heading = m_startHeading + m_turnRate * time;
            Vector3 ground = new Vector3(Mathf.Cos(heading), 0.0f, Mathf.Sin(heading)) * m_groundSpeed;
            Vector3 offset;
            if (m_turnRate == 0.0f)
            {
                offset = ground * time;
            }
            else
            {
                // Signed radius; the offset integrates the turning ground velocity from the start
                // heading, so it is zero at time 0.
                float r = m_groundSpeed / m_turnRate;
                offset = new Vector3(r * (Mathf.Sin(heading) - Mathf.Sin(m_startHeading)), 0.0f, -r * (Mathf.Cos(heading) - Mathf.Cos(m_startHeading)));
            }
            // The height function then adjusts the flat position and velocity.
            _pos = m_heightFn.ModPos(StartPos() + offset, time);
            _vel = m_heightFn.ModVel(ground, time);
            return result;
        }

        // the nearest of evenly spaced points along the arc, ignoring height
        public override void ClosestPointIgnoringHeight(Vector3 _tgt, out Vector3 _pos, out Vector3 _vel, out float _time)
        {
            // 33 samples including both ends, so the answer can miss the true nearest point by up
            // to half a step.
            const int steps = 32;
            uint segment;
            float bestDistance = float.MaxValue;
            _time = 0.0f;
            for (int i = 0; i <= steps; ++i)
            {
                float time = Duration() * i / steps;
                Vector3 pos, vel;
                PureAtTime(time, out segment, out pos, out vel);
                float distance = new Vector2(pos.x - _tgt.x, pos.z - _tgt.z).sqrMagnitude;
                if (distance < bestDistance)
                {
                    bestDistance = distance;
                    _time = time;
                }
            }
            PureAtTime(_time, out segment, out _pos, out _vel);
        }
    }
}
