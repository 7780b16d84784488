/*
 * Accepts a finished, recognised gesture with a given name. The touch must be released, no hold
 * may run too long, and the name must match ignoring case. Every failure is combined into one
 * flags value. MaintainTrick always returns false, so Trick.Advance ends the trick on release or
 * when its timeout runs out.
 */
using System;
using System.Xml.Serialization;

using GestureLib;
using TrickFailureReason = Trick.TrickFailureReason;


public class SimpleGestureTrigger : Trick.Trigger
{
    [XmlAttribute("gesture")] public string m_gestureName;
    
    public override TrickFailureReason TestState(GestureState _gestureState, bool _playIfPossible)
    {
        TrickFailureReason ret = TrickFailureReason.None;
        // The limits are 0.5 at the end, 0.1 along a line and 0.4 at an inflection, in the same
        // units as GestureState hold times.
        if ( _gestureState.HoldTime > MAX_HOLD_END )
        {
            ret |= TrickFailureReason.HoldAtEndTooLong;
        }
        if ( _gestureState.LongestHoldMidLine > MAX_HOLD_MID_LINE )
        {
            ret |= TrickFailureReason.HoldMidLineTooLong;
        }
        if ( _gestureState.LongestHoldAtInflection > MAX_HOLD_INFLECTION )
        {
            ret |= TrickFailureReason.HoldAtInflectionTooLong;
        }
        if ( _gestureState.IsActive )
        {
            // A touch that is still down is flagged, but the gesture checks below still run.
            ret |= TrickFailureReason.TouchNotReleased;
        }
        
        Gesture gesture = _gestureState.Gesture;
        if ( _playIfPossible && gesture == null )
        {
            // When _playIfPossible is set, a gesture that has not been confirmed yet can stand in
            // for the recognised one.
            gesture = _gestureState.PossibleGesture;
        }
        
        // The state type must be Gesture. A swipe state fails here even when a gesture object is
        // present.
        if ( _gestureState.Type != GestureState.Types.Gesture || gesture == null )
        {
            ret |= TrickFailureReason.UnrecognisedGesture;
        }
        else if ( !gesture.Name.Equals( m_gestureName, StringComparison.OrdinalIgnoreCase ) )
        {
            ret |= TrickFailureReason.WrongGesture;
        }
        
        return ret;
    }
    
    public override bool MaintainTrick(GestureState _gestureState, ref Trick o_subTrick)
    {
        return false;
    }
    
	public SimpleGestureTrigger() { }
	public SimpleGestureTrigger(UIntPtr dummy) : base(dummy) {}
}
