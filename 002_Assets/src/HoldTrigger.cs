/*
 * Tests the hold time at the end of the touch against an optional minimum and maximum read from
 * XML. It keeps a trick going while the touch is active and the hold time is still inside both
 * limits.
 */
using System;
using System.Xml.Serialization;

using UnityEngine;

using GestureLib;
using TrickFailureReason = Trick.TrickFailureReason;


public class HoldTrigger : Trick.Trigger
{
    /// <summary>
    /// With the default of -1, any hold time of zero or more passes the minimum check.
    /// </summary>
    [XmlAttribute("minHoldTime")]
    public float m_minHoldTime = -1;

    [XmlAttribute("maxHoldTime")]
    public float m_maxHoldTime = -1;

	
    public override TrickFailureReason TestState(GestureState _gestureState, bool _playIfPossible)
    {
        TrickFailureReason ret = TrickFailureReason.None;
        if ( _gestureState.HoldTime < m_minHoldTime )
        {
            ret |= TrickFailureReason.HoldAtEndTooShort;
        }

        // The maximum is enforced only when it is zero or more. The -0.001 threshold treats the
        // default -1 as unset while still allowing a maximum of exactly 0.
        if ( m_maxHoldTime > -0.001f && _gestureState.HoldTime > m_maxHoldTime )
        {
            ret |= TrickFailureReason.HoldAtEndTooLong;
        }

        return ret;
    }
    
    public override bool MaintainTrick(GestureState _gestureState, ref Trick o_subTrick)
    {
        return ( _gestureState.IsActive && (TestState(_gestureState, true) == TrickFailureReason.None) );
    }
    
	public HoldTrigger() { }
	public HoldTrigger(UIntPtr dummy) : base(dummy) {}
}
