/*
 * Combines several trick results so they act as one. Start and end are passed to each member in
 * list order, and the set counts as looped when any member has looped.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

using Rendering;

public class ResultsSet : Trick.Results
{
    public List< Trick.Results >       m_results;

    public override void StartTrick(Trick.ITrickResultsReceiver _rcvr)
    {
        foreach ( Trick.Results cur in m_results )
        {
            cur.StartTrick(_rcvr);
        }
    }
    
    public override void EndTrick(Trick.ITrickResultsReceiver _rcvr)
    {
        foreach ( Trick.Results cur in m_results )
        {
            cur.EndTrick(_rcvr);
        }
    }
    
    // Has looped if ANY of them have looped
    public override bool HasLooped()
    {
        // Uses |= instead of stopping early, so every member's HasLooped is polled on each call.
        // MultipleAnimationResult updates its stored time when polled, so this matters. An empty
        // list gives false.
        bool _looped = false;
        foreach ( Trick.Results cur in m_results )
        {
             _looped |= cur.HasLooped();
        }
        return _looped;
    }
    
	public ResultsSet() { }
	public ResultsSet(UIntPtr dummy) : base(dummy) {}
}
