/*
 * Plays animation sequences on an AnimationQueue component through a stack of requests whose top
 * entry is the sequence that should be playing. Callers push, replace, pop or switch requests,
 * while repeated Update calls compare the top with m_playingNow and start it through the current
 * sequence's transitions, possibly via an intermediate sequence, with the target held in
 * m_playingNext. Each sequence runs as a coroutine on the queue component from the position and
 * rotation captured at construction, and a finished top request is popped so the one below can
 * start.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace GameCodeShared
{
	
	public class AnimationSequencePlayer
	{
		AnimationQueue m_queue;
		
		Vector3 m_startingPos;
		Quaternion m_startingRot;
		
		bool m_forceReposition = false;
		
		[NonSerialized]
		public AnimationSequenceInstance m_playingNow;
		AnimationSequenceInstance m_playingNext;
		
		Stack<AnimationSequenceInstance> m_requests = new Stack<AnimationSequenceInstance>();
		
		public AnimationSequencePlayer(AnimationQueue _queue)
		{
			m_queue = _queue;
			
			// The start position comes from CubUtils.originalCubPos when that component exists and
			// from the transform otherwise. The rotation always comes from the transform.
			CubUtils cubUtils = _queue.GetComponent<CubUtils>();
			if (cubUtils != null) {
				m_startingPos = cubUtils.originalCubPos;
			} else {
				m_startingPos = m_queue.transform.position;
			}
			m_startingRot = m_queue.transform.rotation;
		}
		
		public int RequestCount
		{
			get { return m_requests.Count; }
		}
		
		public AnimationSequenceInstance SwitchTo( AnimationSequence _seq )
		{
			// Pop is given the current top each time, so every request is removed and any still
			// Pending is marked Finished.
			while(m_requests.Count > 0) {
				Pop(m_requests.Peek());
			}
			
			return Push(_seq);
		}
		
		public void DoForceReposition(bool _forceReposition)
		{
			m_forceReposition = _forceReposition;
		}
		
		public AnimationSequenceInstance Push(AnimationSequence _to)
		{
			if (_to != null) {
				AnimationSequenceInstance seqInst = new AnimationSequenceInstance(_to, null);
				m_requests.Push(seqInst);
				return seqInst;
			}
			return null;
		}
		
		public AnimationSequenceInstance ReplaceCurrent(AnimationSequenceInstance _current, AnimationSequence _replacement)
		{
			if (_replacement != null && _current != null) {
				// Pop removes _current only if it is on top, and the replacement is pushed either
				// way.
				Pop(_current);
							
				AnimationSequenceInstance replacementInst = new AnimationSequenceInstance(_replacement, null);
				m_requests.Push(replacementInst);
				return replacementInst;
			}
			return null;
		}
							
		public void Pop( AnimationSequenceInstance _toReplace)
		{
			if (m_requests.Count > 0 && _toReplace != null && m_requests.Peek() == _toReplace) {
				AnimationSequenceInstance popped = m_requests.Pop();
				if (popped.state == AnimationSequence.State.Pending) {
					popped.state = AnimationSequence.State.Finished;
				}
			}
		}
		
		bool TryTransition(AnimationSequenceInstance _newSeq)
		{
			if (m_playingNow != null) {
				bool match;
				// A null result means no transition from the current sequence reaches the target
				// yet. False is returned, and Update tries again on a later call.
				AnimationSequence thingToRun = m_playingNow.sequence.TryTransition(_newSeq.sequence, out match);
				
				if (thingToRun != null) {
					if (thingToRun == _newSeq.sequence) {
						m_playingNext = null;
						m_playingNow = _newSeq;
					} else {
						// The returned sequence is an intermediate, so it plays first while the
						// requested instance waits in m_playingNext.
						m_playingNext = _newSeq;
						m_playingNow = new AnimationSequenceInstance(thingToRun, _newSeq);
					}
					
					m_playingNow.state = AnimationSequence.State.Pending;
					m_queue.StartCoroutine(m_playingNow.sequence.Run(m_playingNow, 
						m_queue, m_startingPos, m_startingRot, match, m_playingNow.sequence.GetNextRunId(), false));
					return true;
				}
			} else {
				m_playingNow = _newSeq;
				m_playingNext = null;
				m_playingNow.state = AnimationSequence.State.Pending;
				m_queue.StartCoroutine(m_playingNow.sequence.Run(m_playingNow, 
					m_queue, m_startingPos, m_startingRot, false, m_playingNow.sequence.GetNextRunId(), m_forceReposition));
				// Forced repositioning applies only when starting with nothing playing, and it is
				// cleared after one use.
				m_forceReposition = false;
				return true;
			}
			return false;
		}
		
		public void Update()
		{
			if (m_playingNow != null) {
				// A Null state drops the instance, so the next request starts directly without
				// asking for a transition.
				if (m_playingNow.state == AnimationSequence.State.Null) {
					m_playingNow = null;
				}
			}
			
			AnimationSequenceInstance fromStack = null;
			
			if (m_requests.Count > 0) {
				fromStack = m_requests.Peek();
			}
			
			bool goToSomething = false;
			
			if (fromStack != null && (m_playingNow != fromStack) ) {
				goToSomething = TryTransition(fromStack);
			} 
			
			if (!goToSomething && m_playingNext != null && m_playingNow != m_playingNext) {
				goToSomething = TryTransition(m_playingNext);
			}
			
			if (!goToSomething && m_playingNow != null
				&& m_playingNow == fromStack
				&& m_playingNow.state != AnimationSequence.State.Pending 
				&& m_playingNow.state != AnimationSequence.State.Playing
				&& m_playingNow.state != AnimationSequence.State.Looping) {
				
				//done!
				Pop(fromStack);
				// Recursing lets the request underneath start in the same call. The depth is
				// bounded because each pass pops one request.
				Update();
			}
				
		}
	}
}
