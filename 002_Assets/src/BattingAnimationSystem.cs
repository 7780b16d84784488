using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using UnityEngine;

// The cub's side of the batting game (BattingGame/Animations.xml): it idles, side-steps to where it will meet the
// returned ball, starts a hit so that the hit's contact time falls as the ball arrives, and looks at the main ball.
// Offsets are sideways (world x) from where the cub started; negative is screen left.
[XmlRoot("BattingAnimations")]
public class BattingAnimationSystem
{
    public class HitAnim
    {
        [XmlAttribute("name")]
        public string m_name;
        [XmlAttribute("contactTime")]
        public float m_contactTime = 0.3f;  // from the start of the animation to the touch on the ball
        [XmlAttribute("height")]
        public float m_height = 40f;        // where the ball is met, above the cub's feet
        [XmlAttribute("side")]
        public float m_side = 0f;           // and beside them
        [XmlAttribute("returnLow")]
        public bool m_returnLow = false;    // the ball goes back low
    }

    [XmlAttribute("idle")]
    public string m_idleAnim = "Batting_Idle";
    [XmlAttribute("stepLeft")]
    public string m_stepLeftAnim = "Batting_StepLeft";
    [XmlAttribute("stepRight")]
    public string m_stepRightAnim = "Batting_StepRight";
    [XmlAttribute("moveSpeed")]
    public float m_moveSpeed = 250f;
    [XmlElement("Hit")]
    public List<HitAnim> m_hits = new List<HitAnim>();

    private Vector3 m_startPos;
    private float m_offset = 0f;
    private float m_targetOffset = 0f;
    private bool m_stepping = false;
    private HitAnim m_pendingHit = null;
    private float m_hitDelay = 0f;
    private bool m_lookAtBall = false;
    private HeadLookBehaviour.Target m_lookTarget = null;

    [XmlIgnore]
    public AnimationQueue CubAnimQueue { get; set; }
    [XmlIgnore]
    public float MaxNegOffset { get; set; }
    [XmlIgnore]
    public float MaxPosOffset { get; set; }

    [XmlIgnore]
    public bool LookAtBall
    {
        get { return m_lookAtBall; }
        set
        {
            m_lookAtBall = value;
            if (m_lookTarget != null)
            {
                m_lookTarget.Active = value;
            }
        }
    }

    public static BattingAnimationSystem CreateFromXml(string _filename, bool _validateXML)
    {
        using (XmlReader reader = XmlFileUtils.OpenFileAsXmlReader(_filename, _validateXML))
        {
            return (BattingAnimationSystem)new XmlSerializer(typeof(BattingAnimationSystem)).Deserialize(reader);
        }
    }

    public void Start()
    {
        m_startPos = CubAnimQueue.transform.position;
        m_offset = m_targetOffset = 0f;
        m_stepping = false;
        m_pendingHit = null;
        CubAnimQueue.PlayAnimNow(m_idleAnim, 0f, true);

        HeadLookBehaviour headLook = CubAnimQueue.GetComponent<HeadLookBehaviour>();
        if (headLook != null)
        {
            m_lookTarget = headLook.AddTarget(new HeadLookBehaviour.Target(1f, 0f, m_startPos, 1, m_lookAtBall), false);
        }
    }

    public void SetMainBallPosition(Vector3 _position)
    {
        if (m_lookTarget != null)
        {
            m_lookTarget.WorldPosition = _position;
        }
    }

    // Chooses a hit and where the cub takes it: the cub may walk only as far as it can before the hit must start
    // (_minTime is the shortest time the ball can take to reach it). Returns the point where the ball is met.
    public Vector3 PlayAnimsForIntercept(Vector3 _ballPosition, float _horizSpeed, float _minTime, bool _preventMovement, out float o_cubTravelTime, out bool o_returnLow)
    {
        HitAnim hit = m_hits[Random.Range(0, m_hits.Count)];

        float target = m_offset;
        if (!_preventMovement)
        {
            float reach = m_moveSpeed * Mathf.Max(0f, _minTime - hit.m_contactTime);
            target = Mathf.Clamp(Random.Range(MaxNegOffset, MaxPosOffset), m_offset - reach, m_offset + reach);
        }

        o_cubTravelTime = Mathf.Abs(target - m_offset) / m_moveSpeed;
        o_returnLow = hit.m_returnLow;

        m_targetOffset = target;
        if (target != m_offset)
        {
            CubAnimQueue.PlayAnimNow(target < m_offset ? m_stepLeftAnim : m_stepRightAnim, 0.2f, true);
            m_stepping = true;
        }

        Vector3 contact = m_startPos + new Vector3(target + hit.m_side, hit.m_height, 0f);
        Vector3 travel = contact - _ballPosition;
        travel.y = 0f;

        m_pendingHit = hit;
        m_hitDelay = travel.magnitude / _horizSpeed - hit.m_contactTime;
        return contact;
    }

    // The ball's flight time changed (it bounced): the hit keeps its touch on the ball's arrival.
    public void AdjustTiming(float _timeToTarget)
    {
        if (m_pendingHit != null)
        {
            m_hitDelay = _timeToTarget - m_pendingHit.m_contactTime;
        }
    }

    public void Advance(float _deltaTime)
    {
        if (m_offset != m_targetOffset)
        {
            float step = m_moveSpeed * _deltaTime;
            m_offset = (Mathf.Abs(m_targetOffset - m_offset) <= step) ? m_targetOffset : m_offset + Mathf.Sign(m_targetOffset - m_offset) * step;

            Vector3 pos = CubAnimQueue.transform.position;
            pos.x = m_startPos.x + m_offset;
            CubAnimQueue.transform.position = pos;

            if (m_offset == m_targetOffset && m_stepping)
            {
                m_stepping = false;
                CubAnimQueue.PlayAnimNow(m_idleAnim, 0.2f, true);
            }
        }

        if (m_pendingHit != null)
        {
            m_hitDelay -= _deltaTime;
            if (m_hitDelay <= 0f)
            {
                m_stepping = false;
                CubAnimQueue.PlayAnimNow(m_pendingHit.m_name, 0.1f, false);
                CubAnimQueue.QueueAnim(m_idleAnim, 0.3f, true);
                m_pendingHit = null;
            }
        }
    }
}
