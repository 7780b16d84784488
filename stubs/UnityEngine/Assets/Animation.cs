// Part of the stand-in for the Unity engine, written from what the game calls: legacy animation, timed in game time;
// a clip moves only the transforms its curves name (SetCurve), sampled as Unity does after Update, before LateUpdate.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum WrapMode { Default = 0, Once = 1, Loop = 2, PingPong = 4, ClampForever = 8 }
    public enum PlayMode { StopSameLayer = 0, StopAll = 4 }

    public sealed class AnimationClip : Object
    {
        // The animations are not shipped: a blank clip lasts one second.
        public AnimationClip() { length = 1f; }

        public float length { get; internal set; }
        public WrapMode wrapMode { get; set; }

        internal readonly List<KeyValuePair<string, AnimationCurve>> m_curves = new List<KeyValuePair<string, AnimationCurve>>();

        // A curve on a transform's localPosition.x, .y or .z (the only properties the scenes animate).
        public void SetCurve(string relativePath, Type type, string propertyName, AnimationCurve curve)
        {
            // Any property other than a component of a Transform's localPosition throws here,
            // unlike Unity, which lets a legacy clip animate any animatable property.
            if (type != typeof(Transform) || !propertyName.StartsWith("localPosition.")) throw new NotSupportedException("AnimationClip.SetCurve: " + propertyName);
            m_curves.Add(new KeyValuePair<string, AnimationCurve>(relativePath + "|" + propertyName[propertyName.Length - 1], curve));
        }

        internal void Sample(Transform root, float time)
        {
            foreach (KeyValuePair<string, AnimationCurve> c in m_curves)
            {
                string[] parts = c.Key.Split('|');
                Transform t = parts[0].Length == 0 ? root : root.Find(parts[0]);
                if (t == null) continue;
                Vector3 p = t.localPosition;
                float v = c.Value.Evaluate(time);
                if (parts[1] == "x") p.x = v; else if (parts[1] == "y") p.y = v; else p.z = v;
                t.localPosition = p;
            }
        }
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
        public float length { get { return m_clip == null ? 0f : m_clip.length; } }
        public float weight { get; set; }
        public int layer { get; set; }
        public WrapMode wrapMode { get; set; }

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
        }
    }

    public sealed class Animation : Behaviour, IEnumerable
    {
        List<AnimationState> m_states = new List<AnimationState>();
        // The animation the states were made for: a copy made by Instantiate takes its own states on first use.
        Animation m_statesOf;

        public Animation() { m_statesOf = this; }

        static readonly List<Animation> s_animating = new List<Animation>();

        // Each frame after Update: the playing states whose clips have curves set the transforms they name.
        internal static void SampleAll()
        {
            s_animating.RemoveAll(a => a.m_destroyed || a.m_gameObject == null || a.m_gameObject.m_destroyed);
            foreach (Animation a in s_animating.ToArray())
                if (a.isActiveAndEnabled) a.Sample();
        }

        // Sets the transforms to the playing states' poses now.
        public void Sample()
        {
            foreach (AnimationState s in States)
            {
                if (!s.enabled || s.m_clip.m_curves.Count == 0) continue;
                WrapMode w = s.EffectiveWrap;
                float time = w == WrapMode.Loop ? Mathf.Repeat(s.time, s.length) : w == WrapMode.PingPong ? Mathf.PingPong(s.time, s.length) : Mathf.Clamp(s.time, 0f, s.length);
                // Weights are ignored here, and each enabled state overwrites the positions in
                // turn, so the last state in the list wins, unlike Unity, which blends the playing
                // states by their weights.
                s.m_clip.Sample(transform, time);
            }
        }

        public WrapMode wrapMode { get; set; }

        List<AnimationState> States
        {
            get
            {
                if (!ReferenceEquals(m_statesOf, this))
                {
                    m_states = m_states.ConvertAll(s => s.CopyFor(this));
                    m_statesOf = this;
                }
                return m_states;
            }
        }

        AnimationState Find(string name)
        {
            foreach (AnimationState s in States) if (s.name == name) return s;
            return null;
        }

        public AnimationState this[string name] { get { return Find(name); } }

        public void AddClip(AnimationClip clip, string newName)
        {
            if (clip == null) throw new NullReferenceException("Animation.AddClip: no clip");
            RemoveClip(newName);
            States.Add(new AnimationState(this, clip, newName));
            if (clip.m_curves.Count > 0 && !s_animating.Contains(this)) s_animating.Add(this);
        }
        public void RemoveClip(string clipName) { States.RemoveAll(s => s.name == clipName); }

        public bool IsPlaying(string name) { AnimationState s = Find(name); return s != null && s.enabled; }

        public bool Play(string animation, PlayMode mode)
        {
            AnimationState target = Find(animation);
            if (target == null) return false;
            foreach (AnimationState s in States)
                if (s != target && (mode == PlayMode.StopAll || s.layer == target.layer)) s.Halt();
            if (!target.enabled) target.Start(Time.time);
            target.weight = 1f;
            return true;
        }

        // No blending is seen: a cross-fade switches at once.
        public void CrossFade(string animation, float fadeLength) { Play(animation, PlayMode.StopSameLayer); }




        public IEnumerator GetEnumerator() { return States.ToArray().GetEnumerator(); }
    }
}
