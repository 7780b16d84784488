using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using UnityEngine;

using GestureLib;
using TrickFailureReason = Trick.TrickFailureReason;


public class SubtrickTrigger : Trick.Trigger
{
    
    [XmlElement("Trick")] public List< Trick >      m_subtricks; 
    [XmlElement("Trigger")] public Trick.Trigger    m_trigger;    // wait until this trigger hits
    
    public override TrickFailureReason TestState (GestureState _gestureState, bool _playIfPossible)
    {
        // Entry is decided by the wrapped trigger alone, so m_trigger must be set.
        return m_trigger.TestState(_gestureState, _playIfPossible);
    }
    
    public override bool MaintainTrick (GestureState _gestureState, ref Trick o_subTrick)
    {
        // Each sub trick gets a shot at this point
        foreach ( Trick t in m_subtricks )
        {
            // The first passing subtrick in list order wins, so list order is priority. Test also
            // rejects locked subtricks.
            if ( t.Test(_gestureState, true) == TrickFailureReason.None )
            {
                // A non-null o_subTrick makes Advance clear this trick's capture and switch to t.
                o_subTrick = t;
                return true;
            }
        }
        
        // otherwise there are no subtricks but keep going until we reach the end (our Trigger becomes false)
        return m_trigger.MaintainTrick( _gestureState, ref o_subTrick );
    }

	public SubtrickTrigger() { }
	public SubtrickTrigger(UIntPtr dummy) : base(dummy) {}
}
