/*
 * Plays one animation at once when the trick starts and, if it played, queues a return to idle.
 * Ending does nothing and it never reports a loop.
 */
using System;
using System.Xml.Serialization;

using UnityEngine;

using Rendering;

public class SingleAnimationResult : Trick.Results
{
    [XmlAttribute("anim")]    public string m_animName;

    
    public override void StartTrick(Trick.ITrickResultsReceiver _rcvr)
    {
        // A cross-fade of 0.125 blends into the animation.
        QueuedAnimation anim = _rcvr.GetAnimationQueue().PlayAnimNow( m_animName, 0.125f, false );
        if ( anim != null )
        {
             // Idling is queued with a 0.3 cross-fade only when the animation was found and
             // started.
             _rcvr.StartIdling( 0.3f, true );
        }
    }
    
    public override void EndTrick(Trick.ITrickResultsReceiver _rcvr)
    {
    }
    
    public override bool HasLooped()
    {
        return false;
    }
    
	public SingleAnimationResult() { }
	public SingleAnimationResult(UIntPtr dummy) : base(dummy) {}
}
