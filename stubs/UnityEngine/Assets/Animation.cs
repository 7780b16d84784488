// Part of the stand-in for the Unity engine, written from what the game calls: legacy animation, timed in game time, moving nothing.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum WrapMode { Default = 0, Once = 1, Clamp = 1, Loop = 2, PingPong = 4, ClampForever = 8 }
    public enum PlayMode { StopSameLayer = 0, StopAll = 4 }
    public enum QueueMode { CompleteOthers = 0, PlayNow = 2 }
    public enum AnimationBlendMode { Blend = 0, Additive = 1 }
    public enum AnimationCullingType { AlwaysAnimate = 0, BasedOnRenderers = 1, BasedOnClipBounds = 2, BasedOnUserBounds = 3 }

    public sealed class AnimationClip : Object
    {
        // The animations are not shipped: a blank clip lasts one second.
        public AnimationClip() { length = 1f; frameRate = 30f; }

        public float length { get; internal set; }
        public float frameRate { get; set; }
        public WrapMode wrapMode { get; set; }
    }

    public sealed class AnimationState
    {
        internal Animation m_animation;
        internal AnimationClip m_clip;
        internal string m_name;
        bool m_enabled;
        float m_time;
        float m_stamp;
        float m_speed = 1f;
        float m_endedAt = float.NegativeInfinity;
        internal float m_queuedAt = -1f;
        internal int m_queueOrder;
        internal static int s_queueOrder;

        internal AnimationState(Animation animation, AnimationClip clip, string name)
        {
            m_animation = animation;
            m_clip = clip;
            m_name = name;
            weight = 1f;
        }

        internal AnimationState CopyFor(Animation animation)
        {
            Sync();
            AnimationState s = (AnimationState)MemberwiseClone();
            s.m_animation = animation;
            return s;
        }

        public string name { get { return m_name; } set { m_name = value; } }
        public AnimationClip clip { get { return m_clip; } }
        public float length { get { return m_clip == null ? 0f : m_clip.length; } }
        public float weight { get; set; }
        public int layer { get; set; }
        public AnimationBlendMode blendMode { get; set; }
        public WrapMode wrapMode { get; set; }
        public void AddMixingTransform(Transform mix) { }
        public void AddMixingTransform(Transform mix, bool recursive) { }

        public float speed { get { Sync(); return m_speed; } set { Sync(); m_speed = value; } }
        public bool enabled
        {
            get { Sync(); return m_enabled; }
            set
            {
                Sync();
                if (m_enabled && !value) m_endedAt = Time.time;
                m_enabled = value;
                m_stamp = Time.time;
            }
        }
        public float time
        {
            get { Sync(); return m_time; }
            set { Sync(); m_time = value; }
        }
        public float normalizedTime
        {
            get { float l = length; return l > 0f ? time / l : 0f; }
            set { time = value * length; }
        }

        internal WrapMode EffectiveWrap
        {
            get
            {
                WrapMode w = wrapMode != WrapMode.Default ? wrapMode : m_animation.wrapMode;
                if (w == WrapMode.Default && m_clip != null) w = m_clip.wrapMode;
                return w;
            }
        }

        // When the state ended or will end (in game time): +infinity while it loops.
        internal float EndTime
        {
            get
            {
                if (!m_enabled) return m_endedAt;
                if (m_speed <= 0f) return float.PositiveInfinity;
                WrapMode w = EffectiveWrap;
                if (w == WrapMode.Loop || w == WrapMode.PingPong || w == WrapMode.ClampForever) return float.PositiveInfinity;
                return m_stamp + Math.Max(length - m_time, 0f) / m_speed;
            }
        }

        internal void Start(float at)
        {
            m_enabled = true;
            m_time = 0f;
            m_stamp = at;
        }

        // Brings the time up to now; a clip that plays once stops and rewinds at its end, as in Unity.
        internal void Sync()
        {
            float now = Time.time;
            if (!m_enabled) { m_stamp = now; return; }
            float end = EndTime;
            if (end <= now)
            {
                m_endedAt = end;
                m_enabled = false;
                m_time = 0f;
                m_stamp = now;
                return;
            }
            m_time += (now - m_stamp) * m_speed;
            m_stamp = now;
        }

        internal void Halt()
        {
            if (m_enabled) m_endedAt = Time.time;
            m_enabled = false;
            m_time = 0f;
            m_stamp = Time.time;
            m_queuedAt = -1f;
        }
    }

    public sealed class Animation : Behaviour, IEnumerable
    {
        List<AnimationState> m_states = new List<AnimationState>();
        // The animation the states were made for: a copy made by Instantiate takes its own states on first use.
        Animation m_statesOf;

        public Animation() { m_statesOf = this; playAutomatically = true; }

        public AnimationClip clip { get; set; }
        public bool playAutomatically { get; set; }
        public WrapMode wrapMode { get; set; }
        public AnimationCullingType cullingType { get; set; }

        List<AnimationState> States
        {
            get
            {
                if (!ReferenceEquals(m_statesOf, this))
                {
                    m_states = m_states.ConvertAll(s => s.CopyFor(this));
                    m_statesOf = this;
                }
                RunQueue();
                return m_states;
            }
        }

        // Queued states start in turn, each when every other state of its layer has ended (at that moment).
        void RunQueue()
        {
            while (true)
            {
                AnimationState q = null;
                foreach (AnimationState s in m_states)
                    if (s.m_queuedAt >= 0f && (q == null || s.m_queueOrder < q.m_queueOrder)) q = s;
                if (q == null) return;
                float end = q.m_queuedAt;
                foreach (AnimationState s in m_states)
                    if (s != q && s.m_queuedAt < 0f && s.layer == q.layer) end = Math.Max(end, s.EndTime);
                if (end > Time.time) return;
                q.m_queuedAt = -1f;
                foreach (AnimationState s in m_states) if (s != q && s.layer == q.layer && s.m_queuedAt < 0f) s.Halt();
                q.Start(end);
            }
        }

        AnimationState Find(string name)
        {
            foreach (AnimationState s in States) if (s.name == name) return s;
            return null;
        }

        public AnimationState this[string name] { get { return Find(name); } }
        public int GetClipCount() { return States.Count; }
        public AnimationClip GetClip(string name) { AnimationState s = Find(name); return s == null ? null : s.clip; }

        public void AddClip(AnimationClip clip, string newName)
        {
            if (clip == null) throw new NullReferenceException("Animation.AddClip: no clip");
            RemoveClip(newName);
            States.Add(new AnimationState(this, clip, newName));
        }
        public void RemoveClip(string clipName) { States.RemoveAll(s => s.name == clipName); }
        public void RemoveClip(AnimationClip clip) { States.RemoveAll(s => s.clip == clip); }

        public bool isPlaying { get { foreach (AnimationState s in States) if (s.enabled) return true; return false; } }
        public bool IsPlaying(string name) { AnimationState s = Find(name); return s != null && s.enabled; }

        public bool Play() { return Play(PlayMode.StopSameLayer); }
        public bool Play(PlayMode mode)
        {
            if (clip == null) return false;
            if (Find(clip.name) == null) States.Add(new AnimationState(this, clip, clip.name));
            return Play(clip.name, mode);
        }
        public bool Play(string animation) { return Play(animation, PlayMode.StopSameLayer); }
        public bool Play(string animation, PlayMode mode)
        {
            AnimationState target = Find(animation);
            if (target == null) return false;
            foreach (AnimationState s in States)
                if (s != target && (mode == PlayMode.StopAll || s.layer == target.layer)) s.Halt();
            target.m_queuedAt = -1f;
            if (!target.enabled) target.Start(Time.time);
            target.weight = 1f;
            return true;
        }

        // No blending is seen: a cross-fade switches at once.
        public void CrossFade(string animation) { Play(animation, PlayMode.StopSameLayer); }
        public void CrossFade(string animation, float fadeLength) { Play(animation, PlayMode.StopSameLayer); }
        public void CrossFade(string animation, float fadeLength, PlayMode mode) { Play(animation, mode); }

        public void Blend(string animation) { Blend(animation, 1f, 0.3f); }
        public void Blend(string animation, float targetWeight) { Blend(animation, targetWeight, 0.3f); }
        public void Blend(string animation, float targetWeight, float fadeLength)
        {
            AnimationState s = Find(animation);
            if (s == null) return;
            if (!s.enabled) s.Start(Time.time);
            s.weight = targetWeight;
        }

        public AnimationState PlayQueued(string animation) { return PlayQueued(animation, QueueMode.CompleteOthers, PlayMode.StopSameLayer); }
        public AnimationState PlayQueued(string animation, QueueMode queue) { return PlayQueued(animation, queue, PlayMode.StopSameLayer); }
        public AnimationState PlayQueued(string animation, QueueMode queue, PlayMode mode)
        {
            AnimationState s = Find(animation);
            if (s == null) return null;
            if (queue == QueueMode.PlayNow) { Play(animation, mode); return s; }
            s.Halt();
            s.m_queuedAt = Time.time;
            s.m_queueOrder = ++AnimationState.s_queueOrder;
            RunQueue();
            return s;
        }
        public AnimationState CrossFadeQueued(string animation) { return PlayQueued(animation); }
        public AnimationState CrossFadeQueued(string animation, float fadeLength) { return PlayQueued(animation); }
        public AnimationState CrossFadeQueued(string animation, float fadeLength, QueueMode queue) { return PlayQueued(animation, queue); }
        public AnimationState CrossFadeQueued(string animation, float fadeLength, QueueMode queue, PlayMode mode) { return PlayQueued(animation, queue, mode); }

        public void Stop() { foreach (AnimationState s in States) s.Halt(); }
        public void Stop(string name) { AnimationState s = Find(name); if (s != null) s.Halt(); }
        public void Rewind() { foreach (AnimationState s in States) s.time = 0f; }
        public void Rewind(string name) { AnimationState s = Find(name); if (s != null) s.time = 0f; }
        public void Sample() { }

        public IEnumerator GetEnumerator() { return States.ToArray().GetEnumerator(); }
    }
}
