using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using GameCodeShared;

// Plays the cat's animations one at a time on its Animation. Queued items (animations, positions, rotations and
// delegates) run in order, each once the animation before it has reached its end; an animation starts its
// cross-fade that long before the end. A name the model lacks gets a blank clip, as the art is not shipped.
public class AnimationQueue : MonoBehaviour, IEnumerable
{
	public delegate void AnimQueuedDelegate(AnimationQueue _queue);

	public AnimationSequencePlayer sequences;

	private Animation m_animation;
	private QueuedAnimation m_current;
	private QueuedAnimation m_fadingOut;
	private List<object> m_pending = new List<object>();	// QueuedAnimation, Vector3, Quaternion or AnimQueuedDelegate
	private bool? m_floppyEars;

	internal QueuedAnimation Current { get { return m_current; } }

	public void Awake()
	{
		m_animation = GetComponentInChildren<Animation>() ?? gameObject.AddComponent<Animation>();
		sequences = new AnimationSequencePlayer(this);
	}

	public void Update()
	{
		Advance();
		sequences.Update();
	}

	public QueuedAnimation PlayAnimNow(string _name, float _fade = 0.3f, bool _loop = false)
	{
		ClearPendingAnims();
		QueuedAnimation anim = Create(_name, _fade, _loop);
		Begin(anim);
		return anim;
	}

	public QueuedAnimation QueueAnim(string _name, float _fade = 0.3f, bool _loop = false)
	{
		QueuedAnimation anim = Create(_name, _fade, _loop);
		anim.state = QueuedAnimState.Pending;
		m_pending.Add(anim);
		Advance();
		return anim;
	}

	public void QueuePosition(Vector3 _pos)
	{
		m_pending.Add(_pos);
		Advance();
	}

	public void QueueRotation(Quaternion _rot)
	{
		m_pending.Add(_rot);
		Advance();
	}

	public void QueueDelegate(AnimQueuedDelegate _delegate)
	{
		m_pending.Add(_delegate);
		Advance();
	}

	// The cat ends the animation at _pos/_rot, where its motion clip would have carried it.
	public void AddMotionToAnim(QueuedAnimation _anim, string _motionAnim, Vector3 _pos, Quaternion _rot)
	{
		_anim.m_endPos = _pos;
		_anim.m_endRot = _rot;
	}

	public void ClearPendingAnims()
	{
		foreach (object item in m_pending)
		{
			QueuedAnimation anim = item as QueuedAnimation;
			if (anim != null) anim.state = QueuedAnimState.Finished;
		}
		m_pending.Clear();
		if (m_current != null && m_current.state == QueuedAnimState.Playing && m_current.isLooping)
		{
			m_current.m_animState.wrapMode = WrapMode.Loop;
		}
	}

	public bool ContainsAnim(string _name)
	{
		return m_animation[_name] != null;
	}

	public float AnimLength(string _name)
	{
		AnimationState s = m_animation[_name];
		return s == null ? 0f : s.length;
	}

	public bool CubHasFloppyEarBones()
	{
		if (!m_floppyEars.HasValue) m_floppyEars = FindBone(transform, "Ear") != null;
		return m_floppyEars.Value;
	}

	public IEnumerator GetEnumerator()
	{
		foreach (AnimationState s in m_animation) yield return s.name;
	}

	private static Transform FindBone(Transform _t, string _part)
	{
		foreach (Transform child in _t)
		{
			Transform found = child.name.Contains(_part) ? child : FindBone(child, _part);
			if (found != null) return found;
		}
		return null;
	}

	private QueuedAnimation Create(string _name, float _fade, bool _loop)
	{
		if (m_animation[_name] == null)
		{
			m_animation.AddClip(new AnimationClip(), _name);
		}
		QueuedAnimation anim = new QueuedAnimation();
		anim.m_name = _name;
		anim.m_fade = _fade;
		anim.isLooping = _loop;
		anim.m_animState = m_animation[_name];
		foreach (ProxyAnimatingComponent proxy in GetComponents<ProxyAnimatingComponent>())
		{
			proxy.NewAnimationQueued(_name, anim);
		}
		return anim;
	}

	private void Begin(QueuedAnimation _anim)
	{
		if (m_fadingOut != null) m_fadingOut.state = QueuedAnimState.Finished;
		m_fadingOut = m_current;
		if (m_current != null)
		{
			if (m_current.state == QueuedAnimState.Playing) Complete(m_current);
			m_current.m_fadingIn = _anim;
		}
		m_current = _anim;
		AnimationState s = _anim.m_animState;
		s.wrapMode = _anim.isLooping ? WrapMode.Loop : WrapMode.Once;
		m_animation.CrossFade(_anim.m_name, _anim.m_fade);
		s.time = 0f;
		s.speed = _anim.speed;
		_anim.m_startTime = Time.time;
		_anim.state = QueuedAnimState.Playing;
		m_animation.Sample();	// the cat is posed as the animation begins, where the queue has just put it
	}

	private void Complete(QueuedAnimation _anim)
	{
		_anim.state = QueuedAnimState.PlayComplete;
		if (_anim.m_endPos.HasValue) transform.position = _anim.m_endPos.Value;
		if (_anim.m_endRot.HasValue) transform.rotation = _anim.m_endRot.Value;
	}

	private void Advance()
	{
		if (m_fadingOut != null && m_fadingOut.m_fadingIn.weight >= 1f)
		{
			m_fadingOut.state = QueuedAnimState.Finished;
			m_fadingOut = null;
		}
		while (true)
		{
			QueuedAnimation cur = m_current;
			if (cur != null && cur.state == QueuedAnimState.Playing)
			{
				AnimationState s = cur.m_animState;
				if (m_pending.Count > 0 && s.wrapMode == WrapMode.Loop)
				{
					// Something waits behind a loop: it plays to the end of this cycle.
					s.time = Mathf.Repeat(s.time, s.length);
					s.wrapMode = WrapMode.Once;
				}
				if (!s.enabled) Complete(cur);
			}
			if (m_pending.Count == 0)
			{
				return;
			}
			object next = m_pending[0];
			QueuedAnimation nextAnim = next as QueuedAnimation;
			float leadTime = nextAnim != null ? nextAnim.m_fade : 0f;
			if (cur != null && cur.state == QueuedAnimState.Playing && cur.TimeLeft > leadTime)
			{
				return;
			}
			m_pending.RemoveAt(0);
			if (nextAnim != null) Begin(nextAnim);
			else if (next is Vector3) transform.position = (Vector3)next;
			else if (next is Quaternion) transform.rotation = (Quaternion)next;
			else ((AnimQueuedDelegate)next)(this);
		}
	}
}
