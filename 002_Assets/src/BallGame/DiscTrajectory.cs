using UnityEngine;

namespace BallGame
{
    // models the height over time of a throw of a disc
    // it starts with linear climb that matches the throw trajectory then becomes increasingly constrained
    // heading along a 'target slope' until it intersects with the player or a timeout occurs
    // a is the initial height
    // b is the linear climb rate
    // c is the time during which the linear climb continues
    // d is the acceleration due to gravity
    public class DiscHeightFn
    {
        private readonly float m_initialHeight = 25.0f;
        private readonly float m_climbRate = 25.0f;
        private readonly float m_pureClimbTime = 2.0f;
        private readonly float m_gravity = 981.0f;
        private readonly float m_timeOffset;

        public DiscHeightFn(float _initialHeight, float _climbRate, float _pureClimbTime, float _gravity)
        {
            m_initialHeight = _initialHeight;
            m_climbRate = _climbRate;
            m_pureClimbTime = _pureClimbTime;
            m_gravity = _gravity;
        }

        public DiscHeightFn(DiscHeightFn _other, float _timeOffset)
        {
            m_initialHeight = _other.m_initialHeight;
            m_climbRate = _other.m_climbRate;
            m_pureClimbTime = _other.m_pureClimbTime;
            m_gravity = _other.m_gravity;
            m_timeOffset = _other.m_timeOffset + _timeOffset;
        }

        // height at t = a + bt fir t < c
        // height at t = a + bt - 0.5d(t-c)^2 for t > c
        private float GetHeight(float _time)
        {
            _time += m_timeOffset;
            float result = m_initialHeight + _time * m_climbRate;

            if (_time > m_pureClimbTime)
            {
                float postClimbTime = _time - m_pureClimbTime;
                result -= 0.5f * m_gravity * postClimbTime * postClimbTime;
            }

            return result;
        }

        // height' at t = b fir t < c
        // height' at t = b - d(t-c) for t > c
        public float GetVel(float _time)
        {
            _time += m_timeOffset;
            if (_time < m_pureClimbTime)
            {
                return m_climbRate;
            }

            float postClimbTime = _time - m_pureClimbTime;
            return m_climbRate - m_gravity * postClimbTime;
        }

        // solve for when the height is zero with the formula solution to x^2
        // t = (b - sqrt(b^2 - 4ac)) / 2a
        // height at t = a + bt - 0.5d(t - c)^2
        // (d / 2)t^2 - (bt - a) + 0.5dc^2
        // therefore
        // a = -d/2
        // b = climb rate
        // c = climb rate * climb time + initial height
        // so answer t = (climb rate - sqrt(climb rate * climb rate - 4(-0.5 gravity)(climb rate * climb time + initial height))) / 2(-0.5 gravity)
        public float GetDuration()
        {
            float a = -0.5f * m_gravity;
            float b = m_climbRate;
            float c = m_initialHeight + m_pureClimbTime * m_climbRate;
            float discriminant = b * b - 4 * a * c;
            if (discriminant < 0.0f)
            {
                // already on the ground
                return 0.0f;
            }

            float p = (float)System.Math.Sqrt(discriminant);
            float result = (-b - p) / (2.0f * a);
            result += m_pureClimbTime;
            return result - m_timeOffset;
        }

        // modify the height coordinate of the position 
        public Vector3 ModPos(Vector3 _v, float _time)
        {
            return new Vector3(_v.x, GetHeight(_time), _v.z);
        }

        // modify the height coordinate of the velocity
        public Vector3 ModVel(Vector3 _v, float _time)
        {
            return new Vector3(_v.x, GetVel(_time), _v.z);
        }
    }

    // trajectory of a thrown disc
    public abstract class DiscTrajectory : Trajectory
    {
        protected readonly DiscHeightFn m_heightFn;

        protected DiscTrajectory(Vector3 _startPos, Vector3 _vel, DiscHeightFn _heightFn)
            : base(_heightFn.ModPos(_startPos, 0.0f), _heightFn.ModVel(_vel, 0.0f))
        {
            m_heightFn = _heightFn;
        }

        public DiscHeightFn NextHeightFn()
        {
            return new DiscHeightFn(m_heightFn, Duration());
        }
    }

    // straight portion of a trajectory: heading in a straight line, continuing to add height 
    public class DiscStraightTrajectory : DiscTrajectory
    {
        private DiscStraightTrajectory(Vector3 _startPos, Vector3 _vel, DiscHeightFn _heightFn)
            : base(_startPos, _vel, _heightFn)
        {
        }

        public static DiscStraightTrajectory Create(Vector3 _startPos, Vector3 _vel, DiscHeightFn _heightFn, float _maxDuration)
        {
            DiscStraightTrajectory result = new DiscStraightTrajectory(_startPos, _vel, _heightFn);
            float pureDuration = result.m_heightFn.GetDuration();
            result.TruncateTo(Mathf.Min(pureDuration, _maxDuration));
            return result;
        }

        public static DiscStraightTrajectory ExtendFrom(DiscTrajectory _traj)
        {
            return Create(_traj.EndPos(), _traj.EndVel(), _traj.NextHeightFn(), float.MaxValue);
        }

        public override bool PureAtTime(float _time, out uint _segmentNum, out Vector3 _pos, out Vector3 _vel)
        {
            _segmentNum = 0;

            if (_time < 0.0f)
            {
                _vel = StartVel();
                _pos = StartPos();
                return false;
            }

            float time = _time;
            bool result = true;

            if (_time > Duration())
            {
                result = false;
            }

            _pos = m_heightFn.ModPos(StartPos() + StartVel() * time, time);
            _vel = m_heightFn.ModVel(StartVel(), time);  
            return result;
        }

        public override void ClosestPointIgnoringHeight(Vector3 _tgt, out Vector3 _pos, out Vector3 _vel, out float _time)
        {
            Vector3 delta = _tgt - StartPos();
            Vector3 trajDelta = EndPos() - StartPos();

            Vector2 flatDelta = new Vector2(delta.x, delta.z);
            Vector2 flatTrajDelta = new Vector2(trajDelta.x, trajDelta.z);
            float trajMag = flatTrajDelta.magnitude;

            _pos = StartPos();
            _vel = StartVel();
            _time = 0.0f;

            flatTrajDelta.Normalize();

            float trajParam = Vector2.Dot(flatTrajDelta, flatDelta) / trajMag;

            if (trajParam <= 0.0f)
            {
                return;
            }
            else if (trajParam >= 1.0f)
            {
                _pos = EndPos();
                _time = Duration();
                return;
            }

            _time = Duration() * trajParam;

            uint throwAway;

            PureAtTime(_time, out throwAway, out _pos, out _vel);
        }
    }
}
