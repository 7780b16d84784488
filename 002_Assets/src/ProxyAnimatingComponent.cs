/*
 * Moves a separate proxy object by replaying this object's queued animations on two dummy rigs and
 * copying a bone pose from them. NewAnimationQueued records each animation by name, and each
 * LateUpdate replays the first one found Playing on the dummy slot chosen by m_nextAnimIdx, which
 * then alternates between 0 and 1. The proxy pose is read from each active slot's bone, moved into
 * this object's frame and blended between the two slots by animation weight. SetAnimationDummies
 * can swap rigs while animations play and restarts them on the new dummies.
 */
using UnityEngine;
using System.Collections.Generic;

public abstract class ProxyAnimatingComponent : MonoBehaviour
{
    /// <summary>
    /// Assign through Proxy, not directly, so the default pose is captured; that pose fills any
    /// slot with no active dummy animation.
    /// </summary>
    protected GameObject m_proxyBacking;
    protected Vector3 m_proxyDefaultPos;
    protected Quaternion m_proxyDefaultRot;

    /// <summary>
    /// Set in Start and added to the dummy bone's world position to place the proxy.
    /// </summary>
    protected Vector3 m_originOffset;
    protected Quaternion m_originRotation;

    /// <summary>
    /// Appended to the source animation name when it is played on a dummy; subclasses set it.
    /// </summary>
    protected string m_animSuffix;

    /// <summary>
    /// Slot (0 or 1) for the next animation; TryPlayProxyAnim reads it and LateUpdate flips it with
    /// XOR 1.
    /// </summary>
    private int m_nextAnimIdx;

    private AnimationQueue[] m_dummyQueues = new AnimationQueue[2];
    private Transform[] m_dummyBones = new Transform[2];

    private class QueuedAnimWithName
    {
        public QueuedAnimWithName(QueuedAnimation _anim, string _name)
        {
            Anim = _anim;
            Name = _name;
        }
        public QueuedAnimation Anim;
        public string Name;
    }
    private List<QueuedAnimWithName> m_queuedCubAnims = new List<QueuedAnimWithName>(8);
    /// <summary>
    /// Index i of these two arrays refers to the same slot: the source animation and the copy
    /// playing on dummy i.
    /// </summary>
    private QueuedAnimWithName[] m_playingCubAnims = new QueuedAnimWithName[2];
    private QueuedAnimation[] m_proxyAnims = new QueuedAnimation[2];

    protected GameObject Proxy
    {
        get
        {
            return m_proxyBacking;
        }
        set
        {
            m_proxyBacking = value;
            if (m_proxyBacking != null)
            {
                m_proxyDefaultPos = m_proxyBacking.transform.position;
                m_proxyDefaultRot = m_proxyBacking.transform.rotation;
            }
        }
    }

    private Transform FindDummyBone(GameObject _parent)
    {
        if (_parent != null)
        {
            // Returns the first child of the first child that has any children, so each slot is
            // expected to hold its bone as a grandchild.
            foreach (Transform slot in _parent.transform)
            {
                foreach (Transform bone in slot)
                {
                    return bone;
                }
            }
            Dbg.Log("ProxyAnimatingComponent failed to find dummy bone!");
        }
        return null;
    }

    public void SetAnimationDummies(GameObject _dummy0, GameObject _dummy1)
    {
        m_dummyQueues[0] = (_dummy0) ? _dummy0.GetComponent<AnimationQueue>() : null;
        m_dummyQueues[1] = (_dummy1) ? _dummy1.GetComponent<AnimationQueue>() : null;

        m_dummyBones[0] = FindDummyBone(_dummy0);
        m_dummyBones[1] = FindDummyBone(_dummy1);

        // TryPlayProxyAnim takes its slot from m_nextAnimIdx, so the index is set to i for the
        // call and then restored, leaving the alternation unchanged.
        for (int i = 0; i < 2; ++i)
        {
            m_proxyAnims[i] = null;
            QueuedAnimWithName animName = m_playingCubAnims[i];
            if (animName != null)
            {
                int savedAnimIdx = m_nextAnimIdx;
                m_nextAnimIdx = i;
                TryPlayProxyAnim(animName);
                m_nextAnimIdx = savedAnimIdx;
            }
        }
    }

    public void NewAnimationQueued(string _animName, QueuedAnimation _anim)
    {
        m_queuedCubAnims.Add(new QueuedAnimWithName(_anim, _animName));
    }

    public virtual void Start()
    {
        CubUtils cubUtils = GetComponent<CubUtils>();
        if (cubUtils != null)
        {
            m_originOffset = cubUtils.cubPos;
        }
        else
        {
            m_originOffset = transform.position;
        }
        // Fixed half turn about Y, applied before each bone rotation.
        m_originRotation = Quaternion.AngleAxis(180f, Vector3.up);
    }

    public void LateUpdate()
    {
        bool hasAnyAnim = false;

        float weightSum = 0f;
        for (int i = 0; i < 2; ++i)
        {
            if (m_playingCubAnims[i] != null)
            {
                // Weight is summed before the completion check, so a slot finishing this frame
                // still counts in weightSum.
                weightSum += m_playingCubAnims[i].Anim.weight;
                if (m_playingCubAnims[i].Anim.state >= QueuedAnimState.PlayComplete)
                {
                    m_playingCubAnims[i] = null;
                    if (m_proxyAnims[i] != null)
                    {
                        // Forces one more write so the proxy leaves a finished slot's pose, which
                        // now falls back to the default.
                        hasAnyAnim = true;
                    }
                    m_proxyAnims[i] = null;
                }
            }
        }

        if (Proxy != null)
        {
            Vector3[] desiredPosition = new Vector3[]{ m_proxyDefaultPos, m_proxyDefaultPos };
            Quaternion[] desiredRotation = new Quaternion[]{ m_proxyDefaultRot, m_proxyDefaultRot };

            float frac = 0f;

            for (int i = 0; i < 2; ++i)
            {
                if (m_proxyAnims[i] != null)
                {
                    Vector3 forward = m_dummyBones[i].rotation * Vector3.forward;
                    Vector3 up = m_dummyBones[i].rotation * Vector3.up;

                    // Forward's Y and up's Z are negated before the rotation is rebuilt from them.
                    forward.y = -forward.y;
                    up.z = -up.z;

                    desiredRotation[i] = m_originRotation * Quaternion.LookRotation(forward, up);
                    desiredPosition[i] = m_originOffset + m_dummyBones[i].position;

                    // Only the last active slot's frac survives the loop. Weights 0.25 and 0.75
                    // give 0.75 from slot 0 (1 - 0.25) and again from slot 1; only slot 0 at
                    // weight 0.4 gives 1 - 1 = 0, the pose of slot 0.
                    frac = m_playingCubAnims[i].Anim.weight;
                    if (weightSum > 0.001f)
                    {
                        frac /= weightSum;
                    }
                    if (i == 0)
                    {
                        frac = 1f - frac;
                    }

                    hasAnyAnim = true;
                }
            }
            
            if (hasAnyAnim)
            {
                Proxy.transform.position = Vector3.Lerp(desiredPosition[0], desiredPosition[1], frac);
                Proxy.transform.rotation = Quaternion.Slerp(desiredRotation[0], desiredRotation[1], frac);
            }
        }

        // Allocated only when needed; removal waits until after the loop because changing a List
        // during foreach throws.
        List<QueuedAnimWithName> consumedCubAnims = null;
        foreach (QueuedAnimWithName x in m_queuedCubAnims)
        {
            if (x.Anim.state == QueuedAnimState.Playing)
            {
                if (consumedCubAnims == null)
                {
                    consumedCubAnims = new List<QueuedAnimWithName>();
                }
                TryPlayProxyAnim(x);
                m_playingCubAnims[m_nextAnimIdx] = x;
                consumedCubAnims.Add(x);
                m_nextAnimIdx ^= 1;
                // At most one animation starts per frame; later entries, including finished ones,
                // wait for the next frame.
                break;
            }
            else if (x.Anim.state >= QueuedAnimState.PlayComplete)
            {
                if (consumedCubAnims == null)
                {
                    consumedCubAnims = new List<QueuedAnimWithName>();
                }
                consumedCubAnims.Add(x);
            }
        }
        if (consumedCubAnims != null)
        {
            foreach (QueuedAnimWithName consumedCubAnim in consumedCubAnims)
            {
                m_queuedCubAnims.Remove(consumedCubAnim);
            }
        }
    }

    private void TryPlayProxyAnim(QueuedAnimWithName _cubAnim)
    {
        if (m_dummyQueues[m_nextAnimIdx] != null && m_dummyBones[m_nextAnimIdx] != null)
        {
            // Played from time 0, then set to the source's normalized time so both run in step;
            // without a queue and bone the slot stays null and is ignored.
            QueuedAnimation playedAnimation = m_proxyAnims[m_nextAnimIdx] = m_dummyQueues[m_nextAnimIdx].PlayAnimNow(_cubAnim.Name + m_animSuffix, 0f, _cubAnim.Anim.isLooping);
            if (playedAnimation != null)
            {
                playedAnimation.normalizedTime = _cubAnim.Anim.normalizedTime;
            }
        }
    }

    /// <summary>
    /// Routes any exception from LateUpdate to HandleFastCallException instead of letting it
    /// escape.
    /// </summary>
    public override void UnityFastInvoke_LateUpdate ()
    {
        try
        {
            LateUpdate ();
        }
        catch (System.Exception __ex)
        {
            MonoBehaviour.HandleFastCallException (__ex);
        }
    }

    public override void Unity_Serialize ()
    {
    }

    public override void Unity_Deserialize ()
    {
    }

    public override void Unity_RemapPPtrs ()
    {
    }
}
