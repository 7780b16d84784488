using System;
using System.Xml.Serialization;

using UnityEngine;

using GestureLib;
using TrickFailureReason = Trick.TrickFailureReason;


public class LineTrigger : Trick.Trigger
{
    [XmlAttribute("angle")] 		    public float 					m_angle;
    [XmlAttribute("angleTolerance")] 	public float 					m_angleTolerance;
    [XmlAttribute("allowPrevious")]		public bool						m_allowPrevious;
    [XmlAttribute("testFirstStroke")]		public bool						m_testFirstStroke;
    
    
    private const float c_minLengthSq = 2500f;
    
    public override TrickFailureReason TestState (GestureState _gestureState, bool _playIfPossible)
    {
        Vector2 lineVec;
        if ( m_testFirstStroke )
        {
            if ( _gestureState.SimplifiedPoints.Count < 2 )
            {
                return TrickFailureReason.MissingPreviousMovement;
            }
            lineVec = _gestureState.SimplifiedPoints[1] - _gestureState.SimplifiedPoints[0];
        }
        else
        {
            int spPos = _gestureState.SimplifiedPoints.Count-1;
            lineVec = _gestureState.TouchPosition - _gestureState.SimplifiedPoints[spPos];

            // It turns out this is a touch confusing when we're checking if a user hasn't moved in a while (long distances get confused for short)
            // We will now check for the last movement that was OUTSIDE that radius and take the line between that and where the finger has moved to
            for ( ; (lineVec.sqrMagnitude < c_minLengthSq) && --spPos > 0; )
            {
                lineVec = _gestureState.SimplifiedPoints[spPos] - _gestureState.SimplifiedPoints[spPos-1];
            }
            
            // if we didn't find one, it must have been within the min length so we want to make the move from sp[start] to wherever we are now
            // This means the distance should only be verified in the angle check
            if ( spPos == 0 )
            {
                lineVec = _gestureState.TouchPosition - _gestureState.SimplifiedPoints[0];
            }
        }


        TrickFailureReason ret = TrickFailureReason.None;

        if ( !m_allowPrevious )
        {
            if ( _gestureState.SimplifiedPoints.Count > 1 )
            {
                ret |= TrickFailureReason.PreviousMovementDisallowed;
            }
        }
        
        if (c_minLengthSq > lineVec.sqrMagnitude )
        {
            ret |= TrickFailureReason.TooShort;
        }
        
        // don't check direction if we're not even checking
        if ( m_angleTolerance < 179.99f )
        {
            // atan2 for the direction we're taking (opposite to the swipe)
            float line = Mathf.Rad2Deg * (float)Math.Atan2( -lineVec.x, -lineVec.y );
            float diffAngle = (float)Math.Abs( m_angle - line );

            while ( diffAngle > 360.0f )
            {
                diffAngle -= 360;
            }
            if ( diffAngle > 180.0f )
            {
                diffAngle = 360.0f - diffAngle;
            }
        
            if ( diffAngle > m_angleTolerance )
            {
                ret |= TrickFailureReason.BadDirection;
            }
        }
        return ret;
    }
    
    public override bool MaintainTrick (GestureState _gestureState, ref Trick o_subTrick)
    {
        return (TestState(_gestureState, true) == TrickFailureReason.None);
    }
    
	public LineTrigger() { }
	public LineTrigger(UIntPtr dummy) : base(dummy) {}
}
