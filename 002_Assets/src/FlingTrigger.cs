/*
 * Accepts a touch only once it has been released as a fling. It never keeps a trick going, so
 * Trick.Advance ends the trick on release or when the timeout runs out.
 */
using System;
using System.Xml.Serialization;

using UnityEngine;

using GestureLib;
using TrickFailureReason = Trick.TrickFailureReason;


public class FlingTrigger : Trick.Trigger
{
    public override TrickFailureReason TestState (GestureState _gestureState, bool _playIfPossible)
    {
        // Unlike the other triggers, this one returns at the first failure, so a touch that is
        // still held reports only TouchNotReleased.
        if ( _gestureState.IsActive )
        {
            return Trick.TrickFailureReason.TouchNotReleased;
        }
        
        // A released touch that was not a fling is reported as HoldAtEndTooLong.
        if ( !_gestureState.IsFling )
        {
            return Trick.TrickFailureReason.HoldAtEndTooLong;
        }

        return Trick.TrickFailureReason.None;
    }
    
    public override bool MaintainTrick (GestureState _gestureState, ref Trick o_subTrick)
    {
        return false;
    }
    
	public FlingTrigger() { }
	public FlingTrigger(UIntPtr dummy) : base(dummy) {}
}
