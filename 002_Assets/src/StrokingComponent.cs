using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Abstract base class for different componenets that
/// can be stroked with a mouse or finger to deplete surface scale.
/// </summary>
public abstract class StrokingComponent : MonoBehaviour	
{
    public float     minimumTouchTime;
    public float     minimumLength;
    public delegate void    ScoreAddDelegate(float _time, float _distance);
    public ScoreAddDelegate scoreAddDelegate;
    public List<Circle>     screenPositions;

    /// <summary>
    /// Enum describing the amount of match between a given position 
    /// and the set of points defining naot MatchAndScore times.
    /// </summary>
    public enum MatchType
    {
        NoMatch = 0,
        MatchTooShort,      // not long enough yet, but refresh instead of failing
        MatchContinuing,    // wait for more 
        MatchDone           // Enought length found!
    }

    // Transient state used by MatchAndScore. Don't set anything in it, just pass it to MatchAndScore.
    public struct MatchState
    {
        public Vector2  m_matchPoint;
        public float    m_matchLength;
        public float    m_matchTime;
        public int      m_arrayIndex;
    }

    // Score a while touch and return match and done if true
    public abstract MatchType   MatchAndScore( Vector2 _touchPos, float _deltaTime, ref MatchState io_state );
    // Quicker hit test used when we just want area coverage
    public abstract bool        IsInside( Vector2 _touchPos );
    public bool extentArea 
    { get; set; }
    public bool badArea 
    { get; set; }

    public void     Awake()
    {
        // Starts disabled, so Update and similar callbacks stay off until some caller sets
        // enabled.
        enabled = false;        
    }
    /// <summary>
    /// Subclasses may override; the base only forwards time and distance to the delegate.
    /// </summary>
    public virtual void    Score( float _time, float _distance )
    {
        // With no delegate assigned, the score is silently dropped.
        if( scoreAddDelegate != null )
            scoreAddDelegate( _time, _distance );
    }
}
