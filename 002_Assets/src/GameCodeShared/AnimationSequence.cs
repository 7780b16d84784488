/*
 * Loads animation sequences from XML, keeps a name-keyed registry so sequences can link to each
 * other, and plays a sequence through an AnimationQueue as a coroutine. Each constructed sequence
 * adds itself by weak reference to a pending list. EnsureAllIndexed moves the named ones into the
 * dictionary when a lookup or scene start first needs them. OnSceneStart indexes and then resolves
 * every transition's links, and OnSceneEnd empties the dictionary. Run moves an
 * AnimationSequenceInstance from Pending through Playing to Looping or Frozen and then Finished,
 * and TryTransition reads that state and the blended-in item index to choose the next sequence.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using GameCodeShared;
using System.IO;
using System.Xml.Serialization;

[System.Serializable]
public class AnimationSequence
{
	/// <summary>
	/// Member order matters: TryTransition tests state &lt; Playing, so Finished, Pending and
	/// Replaced count as not yet playing.
	/// </summary>
	public enum State
	{
		Finished,
		Pending,
		Replaced,
		Playing,
		Looping,
		Frozen,
		Null,
	}
	
	public string name;
	/// <summary>
	/// -1 means no loop: after the last item idx becomes -1 and Run leaves its loop. Equal to the
	/// last index, the last item loops on its own; a smaller value jumps back to that item.
	/// </summary>
	public int loopPoint = -1;
	public GameCodeShared.AnimationSequenceItem[] anims;
	public AnimationSequenceTransition[] transitions;

	public float SRBPositionX
	{
		get { return SRBPosition.x; }
		set { SRBPosition.x = value; }
	}
	
	public float SRBPositionY
	{
		get { return SRBPosition.y; }
		set { SRBPosition.y = value; }
	}
	
	public float SRBPositionZ
	{
		get { return SRBPosition.z; }
		set { SRBPosition.z = value; }
	}
	
	public float SRBRotationX
	{
		get { return SRBRotation.x; }
		set { SRBRotation.x = value; }
	}
	
	public float SRBRotationY
	{
		get { return SRBRotation.y; }
		set { SRBRotation.y = value; }
	}
	
	public float SRBRotationZ
	{
		get { return SRBRotation.z; }
		set { SRBRotation.z = value; }
	}
	
	/// <summary>
	/// Offset and Euler rotation in the starting frame, applied when an item repositions at its
	/// end; XmlSerializer only handles public members, so the components go through the float
	/// properties above.
	/// </summary>
	private Vector3 SRBPosition;
	private Vector3 SRBRotation;
	
	private static Dictionary<string, AnimationSequence> s_all = new Dictionary<string, AnimationSequence>();
	/// <summary>
	/// Weak references keep the pending list from holding sequences alive until they are indexed.
	/// </summary>
	private static List<System.WeakReference> s_toBeIndexed = new List<System.WeakReference>();
	
	public AnimationSequence()
	{
		// The deserializer runs this before it sets name, so indexing waits until the first
		// lookup, when the fields are filled.
		s_toBeIndexed.Add(new System.WeakReference(this));
	}
	
	public static AnimationSequence ParseSequence(string filename)
	{
		AnimationSequence ret = null;
		
		XmlSerializer deserializer = new XmlSerializer(typeof(AnimationSequence), new System.Type[]{typeof(GameCodeShared.AnimationSequenceItem), typeof(AnimationSequenceTransition)});
		using (Stream s = TitleContainer.OpenStream(filename))
		{
			ret = (AnimationSequence)deserializer.Deserialize(s);
		}

		return ret;
	}
	
	public static AnimationSequence[] ParseSequences(string filename)
	{
		AnimationSequence[] ret = null;
		
		XmlSerializer deserializer = new XmlSerializer(typeof(AnimationSequence[]), new System.Type[]{typeof(GameCodeShared.AnimationSequenceItem), typeof(AnimationSequenceTransition)});
		using (Stream s = TitleContainer.OpenStream(filename))
		{
			ret = (AnimationSequence[])deserializer.Deserialize(s);
		}

		return ret;
	}
	
	public void ResolveLinks()
	{
		for (int i = 0, count = transitions.Length; i < count; ++i)
		{
			transitions[i].ResolveLinks();
		}
	}
	
	public override string ToString()
	{
		StringBuilder sb = new StringBuilder();
		sb.Append(name).Append("\n");
		sb.Append("\tLoop Point: ").Append(loopPoint).Append("\n");
		for (int i = 0, count = anims.Length; i < count; ++i)
		{
			sb.Append("\tAnimations:\n\t").Append(anims[i].ToString());
		}
		for (int i = 0, count = transitions.Length; i < count; ++i)
		{
			sb.Append("\tTransitions:\n\t").Append(transitions[i].ToString());
		}
		return sb.ToString();
	}
	
	/// <summary>
	/// Dead references and unnamed sequences are dropped, and a later duplicate name overwrites an
	/// earlier one. The list is cleared, so a sequence named after this call is never indexed.
	/// </summary>
	private static void EnsureAllIndexed()
	{
		if (s_toBeIndexed.Count == 0)
		{
			return;
		}
		
		foreach (System.WeakReference weakRef in s_toBeIndexed)
		{
			AnimationSequence toBeIndexed = weakRef.Target as AnimationSequence;
			if (toBeIndexed != null && toBeIndexed.name != null && toBeIndexed.name != string.Empty)
			{
				s_all[toBeIndexed.name] = toBeIndexed;
			}
		}
		s_toBeIndexed.Clear();
	}
	
	/// <summary>
	/// Returns null for a null, empty or unknown name.
	/// </summary>
	public static AnimationSequence ResolveLink(string _name)
	{		
		EnsureAllIndexed();
		if (_name == null || _name == string.Empty)
		{
			return null;
		}
		
		AnimationSequence seq;
		s_all.TryGetValue(_name, out seq);
		return seq;
	}
	
	public static void OnSceneStart()
	{
		EnsureAllIndexed();
		foreach (AnimationSequence seq in s_all.Values)
		{
			if (seq.transitions != null)
			{
				foreach (AnimationSequenceTransition trans in seq.transitions)
				{
					trans.ResolveLinks();
				}
			}
		}
	}
	
	/// <summary>
	/// Only the dictionary is cleared; sequences indexed earlier are not re-queued, so they cannot
	/// be found again unless constructed anew.
	/// </summary>
	public static void OnSceneEnd()
	{
		s_all.Clear();
	}
	
	private GameCodeShared.AnimationSequenceInstance m_curInst;
	/// <summary>
	/// Bumped by GetNextRunId; each Run coroutine compares its own id with this and stops once a
	/// newer run has started.
	/// </summary>
	private int m_runId;
	/// <summary>
	/// Index of the item that has fully blended in, or -1; GetCurrentSequenceItem and TryTransition
	/// read it.
	/// </summary>
	private int m_seqPos = -1;
	
	public int GetNextRunId()
	{
		return ++m_runId;
	}
	
	public IEnumerator Run(
		GameCodeShared.AnimationSequenceInstance _instance, 
		AnimationQueue _queue, 
		Vector3 _startingPos, 
		Quaternion _startingRot, 
		bool _queueFirst,
		int _runId,
		bool _forceReposition)
	{
		// A stale run, or an instance that is no longer Pending, does nothing.
		if (_runId != m_runId || _instance.state != State.Pending)
		{
			yield break;
		}
		
		m_curInst = _instance;
		m_seqPos = -1;
		
		int idx = 0;
		bool justRepositioned = _forceReposition;
		QueuedAnimation nextAnim = null;
		while (idx >= 0 && idx < anims.Length)
		{
			// Example: three items with loopPoint 2 queue item 2 as looping and end in Looping;
			// with loopPoint 0, idx wraps from 2 to 0 and repeats until the state or run id
			// changes.
			bool loopNextAnim = (idx == anims.Length - 1 && loopPoint == idx);
			if (anims[idx].name != null && anims[idx].name != string.Empty)
			{
				float crossFadeTime = justRepositioned ? 0.0f : 0.3f;
				// The first item plays at once unless _queueFirst; later items, with the state now
				// Playing, queue behind it.
				if (_instance.state != State.Playing && !_queueFirst)
				{
					nextAnim = _queue.PlayAnimNow(anims[idx].name, crossFadeTime, loopNextAnim);
				}
				else
				{
					nextAnim = _queue.QueueAnim(anims[idx].name, crossFadeTime, loopNextAnim);
				}
				if (nextAnim != null)
				{
					justRepositioned = false;
					// Target is _startingPos + _startingRot * SRBPosition. If an "<name>Origin"
					// clip exists, the motion rides on the animation; otherwise a snap is queued
					// and the next item crossfades in 0 seconds.
					if (anims[idx].repositionAtEnd)
					{
						Quaternion localRotation = Quaternion.Euler(SRBRotation);
						string motionAnimName = anims[idx].name+"Origin";
						if (_queue.ContainsAnim(motionAnimName))
						{
							_queue.AddMotionToAnim(
								nextAnim,
								motionAnimName,
								(_startingPos + (_startingRot * SRBPosition)),
								(_startingRot * localRotation)
								);
						}
						else
						{
							Debug.Log("Queueing animation transforms: "+anims[idx].name);
							
							_queue.QueuePosition(_startingPos + (_startingRot * SRBPosition));
							_queue.QueueRotation(_startingRot * localRotation);
							justRepositioned = true;
						}
					}
					
					// Captured so a state change made elsewhere, such as Replaced from
					// TryTransition, ends the wait.
					State waitingState = _instance.state;
					while (nextAnim.state < QueuedAnimState.Playing && _instance.state == waitingState && _runId == m_runId)
					{
						yield return null;
					}
					
					if (_runId != m_runId)
					{
						yield break;
					}
					
					if (nextAnim.state != QueuedAnimState.Playing || _instance.state != waitingState)
					{
						break;
					}
					
					_instance.state = State.Playing;
					// The transition target instance receives the same signal.
					_instance.signal = anims[idx].signalOnStart;
					if (_instance.transitioningTo != null)
					{
						_instance.transitioningTo.signal = _instance.signal;
					}
					// Kept at -1 while blending, so TryTransition refuses until the weight reaches
					// 1.
					m_seqPos = -1;
					
					while (nextAnim.state == QueuedAnimState.Playing && 
						   nextAnim.weight < 1.0f && 
						   _instance.state == State.Playing &&
						   _runId == m_runId)
					{
						yield return null;
					}
					
					if (_runId != m_runId)
					{
						yield break;
					}
					
					if (nextAnim.state != QueuedAnimState.Playing || _instance.state != State.Playing)
					{
						break;
					}
					
					m_seqPos = idx;
				}
			}
			
			if (loopNextAnim)
			{
				_instance.state = State.Looping;
				break;
			}
			
			++idx;
			if (idx >= anims.Length)
			{
				idx = loopPoint;
			}
		}
		
		// Only a sequence that ran to its end without looping or being replaced waits for the last
		// clip to reach normalizedTime 1 and then freezes.
		if (_instance.state == State.Playing)
		{
			while (nextAnim != null &&
			       _runId == m_runId &&
				   nextAnim.state == QueuedAnimState.Playing &&
				   nextAnim.normalizedTime < 1.0f)
			{
				yield return null;
				if (_runId != m_runId)
				{
					yield break;
				}
			}
			
			_instance.state = State.Frozen;
		}
		
		// Whatever ended the loop, the instance becomes Finished only after the last queued clip
		// reaches Finished.
		while (nextAnim != null && _runId == m_runId && nextAnim.state < QueuedAnimState.Finished)
		{
			yield return null;
		}
		if (_runId != m_runId)
		{
			yield break;
		}
		
		_instance.state = State.Finished;
		m_curInst = null;
		m_seqPos = -1;
	}
	
	/// <summary>
	/// Snaps to the same target that Run queues for a repositioning item, without playing any clip.
	/// </summary>
	public void ApplyTransformNow(
		AnimationQueue _queue, 
		Vector3 _startingPos, 
		Quaternion _startingRot)
	{
		Debug.Log("Applying animation transforms...");
		Quaternion localRotation = Quaternion.Euler(SRBRotation);
		_queue.QueuePosition(_startingPos + (_startingRot * SRBPosition));
		_queue.QueueRotation(_startingRot * localRotation);
	}
	
	public GameCodeShared.AnimationSequenceItem GetCurrentSequenceItem()
	{
		if (m_seqPos >= 0 && m_seqPos < anims.Length)
		{
			return anims[m_seqPos]; 
		}
		return null;
	}
	
	/// <summary>
	/// Gives null if there is no instance, its state is below Playing, or no item has blended in. A
	/// repositioning or transition-blocking item refuses while Playing and sets _queue once Frozen.
	/// A matching transition wins first, then the one whose m_dest is "Main Idle", and then _dest
	/// itself, which leaves the state unchanged. Gives null when transitions is null.
	/// </summary>
	public AnimationSequence TryTransition(AnimationSequence _dest, out bool _queue)
	{
		_queue = false;
		if (m_curInst == null || m_curInst.state < State.Playing || m_seqPos < 0)
		{
			return null;
		}
		if (anims[m_seqPos].repositionAtEnd || anims[m_seqPos].preventTransitions)
		{
			if (m_curInst.state == State.Playing)
			{
				return null;
			}
			else if (m_curInst.state == State.Frozen)
			{
				_queue = true;
			}
		}
		
		if (transitions != null)
		{
			foreach (AnimationSequenceTransition transition in transitions)
			{
				AnimationSequence next = transition.TryTransition(_dest);
				if (next != null)
				{
					m_curInst.state = State.Replaced;
					return next;
				}
			}
			
			Debug.LogWarning("No transition found between "+name+" and "+_dest.name+". Trying transition path to Main Idle.");
			
			foreach (AnimationSequenceTransition transition in transitions)
			{
				if (transition.m_dest.name == "Main Idle")
				{
					m_curInst.state = State.Replaced;
					return transition.m_runNext;
				}
			}
			
			Debug.LogWarning("No transition found between "+name+" and "+_dest.name+". Just playing "+_dest.name+"anyway.");
			
			return _dest;
		}
		
		return null;
	}
}

namespace GameCodeShared
{
	/// <summary>
	/// One playback of a sequence; Run requires it to start Pending.
	/// </summary>
	public class AnimationSequenceInstance
	{
		public AnimationSequence sequence;
		public bool requested;
		public bool signal;
		public AnimationSequence.State state = AnimationSequence.State.Pending;
		public AnimationSequenceInstance transitioningTo;
		
		public AnimationSequenceInstance(AnimationSequence _seq, AnimationSequenceInstance _transitioningTo)
		{
			sequence = _seq;
			transitioningTo = _transitioningTo;
		}
	}
	
	/// <summary>
	/// One step of a sequence; name selects the clip, and an empty name is skipped by Run.
	/// </summary>
	[System.Serializable]
	public class AnimationSequenceItem
	{
		public string name;
		public bool repositionAtEnd;
		public bool preventTransitions;
		public bool signalOnStart;
	}
}
