/*
 * Combines a list of child triggers into one trigger that passes when all of them pass or when any
 * one passes, with separate settings for starting and for maintaining. Children are called in list
 * order and every child is always called.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

using UnityEngine;

using GestureLib;
using TrickFailureReason = Trick.TrickFailureReason;


public class TriggerSet : Trick.Trigger
{
    [XmlElement("Trigger")]			public List< Trick.Trigger >       m_subTriggers;
    [XmlAttribute("triggerRequiresAll")]   public bool                        m_triggerOnAll = true;
    [XmlAttribute("maintainRequiresAll")]  public bool                        m_maintainOnAll = true;
    
    public override TrickFailureReason TestState (GestureState _gestureState, bool _playIfPossible)
    {
        // Seeding with the mode value makes an empty list succeed under all-of; under any-of it
        // fails, yet still returns None because no flags were gathered.
        bool success = m_triggerOnAll;
        TrickFailureReason fail = TrickFailureReason.None;
        foreach ( Trick.Trigger trig in m_subTriggers )
        {
            TrickFailureReason newFail = trig.TestState(_gestureState, _playIfPossible);
            if ( m_triggerOnAll )
            {
                success &= (newFail == TrickFailureReason.None);
            }
            else
            {
                success |= (newFail == TrickFailureReason.None);
            }
            
            fail |= newFail;
        }

        // Example: children returning TooShort and None give None under any-of, but TooShort under
        // all-of.
        return ( success ? TrickFailureReason.None : fail );
    }

    public override bool MaintainTrick (GestureState _gestureState, ref Trick o_subTrick)
    {
        bool ret = m_maintainOnAll;
        foreach ( Trick.Trigger trig in m_subTriggers )
        {
            if ( m_maintainOnAll )
            {
                // The non-short-circuit &= and |= still call every child, so each can change
                // o_subTrick before the next one sees it.
                ret &= trig.MaintainTrick(_gestureState, ref o_subTrick);
            }
            else
            {
                ret |= trig.MaintainTrick(_gestureState, ref o_subTrick);
            }
        }
        return ret;
    }
    
	public TriggerSet() { }
	public TriggerSet(UIntPtr dummy) : base(dummy) {}
}
