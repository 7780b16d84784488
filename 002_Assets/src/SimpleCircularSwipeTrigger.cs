/*
 * Matches a circular swipe against a required direction and a minimum number of rotations. It
 * keeps a trick going while the touch stays active and both conditions still hold.
 */
using System;
using System.Xml.Serialization;

using GestureLib;
using TrickFailureReason = Trick.TrickFailureReason;


public class SimpleCircularSwipeTrigger : Trick.Trigger
{
    [XmlAttribute("clockwise")]         public bool           m_clockwise;
    [XmlAttribute("minRotations")]      public int            m_minRotations;
    
    [XmlAttribute("allowPrevious")]     public bool           m_allowPrevious = true;
    
    public override TrickFailureReason TestState(GestureState _gestureState, bool _playIfPossible)
    {
        TrickFailureReason ret = TrickFailureReason.None;
        
        GestureState.CircularSwipeState? swipe = _gestureState.CircularSwipe;
        
        // If the state is of another type or has no circular-swipe data, the result is
        // NotRepeating only, and the rotation and direction checks are skipped.
        if (_gestureState.Type != GestureState.Types.CircularSwipe || !swipe.HasValue)
        {
            ret |= TrickFailureReason.NotRepeating;
        }
        else
        {
            // For example, a minimum of 2 with 1 rotation gives RepeatCountTooLow. If the
            // direction is also wrong, BadDirection is added to the same result.
            if ( swipe.Value.RotationCount < m_minRotations )
            {
                ret |= TrickFailureReason.RepeatCountTooLow;
            }
            
            if ( m_clockwise != swipe.Value.IsClockwise )
            {
                ret |= TrickFailureReason.BadDirection;
            }
        }

        return ret;
    }
    
    public override bool MaintainTrick(GestureState _gestureState, ref Trick o_subTrick)
    {
        return ( _gestureState.IsActive && (TestState(_gestureState, true) == TrickFailureReason.None) );
    }

	public SimpleCircularSwipeTrigger() { }
	public SimpleCircularSwipeTrigger(UIntPtr dummy) : base(dummy) {}
}
