/*
 * Checks whether the current gesture state matches one named gesture, and lets a playing trick go
 * on while that gesture stays recognised under an active touch. TestState does not stop at the
 * first failure. It sets a bit for each problem it finds, so the caller sees every failure at
 * once. MaintainTrick is stricter than TestState: it looks only at the confirmed gesture and
 * compares names with case sensitivity.
 */
using System;
using System.Xml.Serialization;

using GestureLib;
using TrickFailureReason = Trick.TrickFailureReason;


public class ContinuingGestureTrigger : Trick.Trigger
{
    [XmlAttribute("gesture")] public string m_gestureName;
    
    public override TrickFailureReason TestState(GestureState _gestureState, bool _playIfPossible)
    {
        TrickFailureReason ret = TrickFailureReason.None;
        // Both hold limits come from the shared Trigger constants. Going over either one sets its
        // bit, and checking continues.
        if ( _gestureState.LongestHoldMidLine > MAX_HOLD_MID_LINE )
        {
            ret |= TrickFailureReason.HoldMidLineTooLong;
        }
        if ( _gestureState.LongestHoldAtInflection > MAX_HOLD_INFLECTION )
        {
            ret |= TrickFailureReason.HoldAtInflectionTooLong;
        }
        
        Gesture gesture = _gestureState.Gesture;
        // When _playIfPossible is set and no gesture has been recognised yet, the PossibleGesture
        // is used in its place.
        if ( _playIfPossible && gesture == null )
        {
            gesture = _gestureState.PossibleGesture;
        }
        
        // With no gesture at all the result is UnrecognisedGesture. Otherwise the name is compared
        // ignoring case, so "Spin" matches "spin".
        if ( gesture == null )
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
        // The trick is kept only when the touch is active, the state type is Gesture and the
        // confirmed name matches exactly. o_subTrick is never set here.
        if ( _gestureState != null && _gestureState.Type == GestureState.Types.Gesture && _gestureState.IsActive )
        {
            Gesture gesture = _gestureState.Gesture;
            if ( gesture != null && gesture.Name == m_gestureName )
            {
                return true;
            }
        }
        return false;
    }
    
	public ContinuingGestureTrigger() { }
	public ContinuingGestureTrigger(UIntPtr dummy) : base(dummy) {}
}
