/*
 * Matches a repeated straight swipe by count and direction. It keeps a trick going while the touch
 * is active and every check still passes.
 */
using System;
using System.Xml.Serialization;

using UnityEngine;

using GestureLib;
using TrickFailureReason = Trick.TrickFailureReason;


public class SimpleStraightSwipeTrigger : Trick.Trigger
{
    [XmlAttribute("minCount")]       public int            m_minCount;
    [XmlAttribute("angle")]          public float          m_angle;
    [XmlAttribute("angleTolerance")] public float          m_angleTolerance;
    
    /// <summary>
    /// With the default of int.MaxValue, there is no upper limit on the count unless XML sets one.
    /// </summary>
    [XmlAttribute("maxCount")]       public int            m_maxCount = int.MaxValue;
    [XmlAttribute("allowPrevious")]  public bool           m_allowPrevious = true;
    
    public override TrickFailureReason TestState(GestureState _gestureState, bool _playIfPossible)
    {
        TrickFailureReason ret = TrickFailureReason.None;
        GestureState.RepeatedSwipeState? swipe = _gestureState.RepeatedSwipe;
        
        // If the state is of another type or has no repeated-swipe data, the result is
        // NotRepeating alone.
        if (_gestureState.Type != GestureState.Types.RepeatedSwipe || !swipe.HasValue)
        {
            ret |= TrickFailureReason.NotRepeating;
        }
        else {
            
            if ( swipe.Value.Count < m_minCount )
            {
                ret |= TrickFailureReason.RepeatCountTooLow;
            }
            if ( swipe.Value.Count > m_maxCount )
            {
                ret |= TrickFailureReason.RepeatCountTooHigh;
            }
            
            // The direction is treated as an axis, so the difference is folded into about [-90,
            // 90]. For example, 10 minus 185 gives -175, and adding 180 gives 5, which passes a
            // tolerance of 10. Likewise 100 minus -90 gives 190, which folds to 10.
            float angleDiff = m_angle - swipe.Value.Angle;
            while ( angleDiff > 89.99f )
            {
                angleDiff -= 180;
            }
            while ( angleDiff < -90.01f )
            {
                angleDiff += 180;
            }

            if ( Mathf.Abs(angleDiff) > m_angleTolerance )
            {
                ret |= TrickFailureReason.BadDirection;
            }
        }

        return ret;
    }
    
    public override bool MaintainTrick (GestureState _gestureState, ref Trick o_subTrick)
    {
        return ( _gestureState.IsActive && (TestState(_gestureState, true) == TrickFailureReason.None) );
    }

	public SimpleStraightSwipeTrigger() { }
	public SimpleStraightSwipeTrigger(UIntPtr dummy) : base(dummy) {}
}
