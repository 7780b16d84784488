using System;
using System.Xml.Serialization;

using UnityEngine;


using GestureLib;
using Rendering;

// name, start anim, loop anim, stop anim

public class MultipleAnimationResult : Trick.Results
{
    [XmlElement("in")]   public string   m_inAnimName;
    [XmlElement("loop")] public string   m_loopAnimName;
    [XmlElement("out")]  public string   m_outAnimName;

    protected bool        m_queuedOut;     // have we already taken the decision to exit data driven by an event?
    protected QueuedAnimation m_loopAnimState; // remember our queued anim so we can keep an eye on it
    protected float  m_loopAnimPT;     // the last animation normalized time
    
    public override void StartTrick(Trick.ITrickResultsReceiver _rcvr)
    {
        m_queuedOut = false;
        m_loopAnimPT = 0f;
        
        // If the in animation plays, the loop is queued after it. If not, the loop starts at once.
        if ( _rcvr.GetAnimationQueue().PlayAnimNow( m_inAnimName, 0.125f, false ) != null )
        {
            m_loopAnimState = _rcvr.GetAnimationQueue().QueueAnim( m_loopAnimName, 0.25f, true );
            if ( m_loopAnimState == null )        // if we try to go into a looping animation and it doesn't exist, we go straight to the out animation
            {
                QueueOutAnim( _rcvr );
            }
        }
        else
        {
            m_loopAnimState = _rcvr.GetAnimationQueue().PlayAnimNow( m_loopAnimName, 0.125f, true );
        }
    }
    
    public override void EndTrick(Trick.ITrickResultsReceiver _rcvr)
    {
        QueueOutAnim( _rcvr );
    }
    
    /// <summary>
    /// A loop is detected when normalized time drops between calls, e.g. 0.95 then 0.05. Once the
    /// out animation is queued, this is always false.
    /// </summary>
    public override bool HasLooped()
    {
        if ( m_loopAnimState == null )
        {
            return false;
        }
        float lastAnimPT = m_loopAnimPT;
        m_loopAnimPT = m_loopAnimState.normalizedTime;
        return m_loopAnimPT < lastAnimPT;
    }
    
    protected void QueueOutAnim(Trick.ITrickResultsReceiver _rcvr)
    {
        // Ensures the out animation and idle are queued once only, even if EndTrick follows an
        // earlier exit. StartTrick clears the flag.
        if ( !m_queuedOut )
        {
            m_queuedOut = true;
            _rcvr.GetAnimationQueue().QueueAnim(m_outAnimName, 0.25f, false);
            _rcvr.StartIdling(0.3f, true);
            m_loopAnimState = null;
        }
    }

	public MultipleAnimationResult() { }
	public MultipleAnimationResult(UIntPtr dummy) : base(dummy) {}
}
