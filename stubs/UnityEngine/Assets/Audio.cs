// Part of the stand-in for the Unity engine, written from what the game calls: audio that sounds nothing but plays for its length in game time.
using System;

namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
        int m_samples = 44100;
        int m_frequency = 44100;

        // The sounds are not shipped: a blank clip lasts one second.
        public AudioClip() { }

        public float length { get { return (float)m_samples / m_frequency; } }
        public int frequency { get { return m_frequency; } }
    }

    public sealed class AudioSource : Behaviour
    {
        AudioClip m_clip;
        float m_volume = 1f;
        float m_pitch = 1f;
        bool m_loop;
        bool m_mute;
        float m_minDistance = 1f;
        float m_maxDistance = 500f;
        // Play state: the clip position at m_startTime (game time) while playing, or where it rests while not.
        bool m_playing;
        float m_startTime;
        float m_offset;
        float m_oneShotsEnd;
        float m_oneShotsLeft;

        public AudioClip clip { get { return m_clip; } set { m_clip = value; } }
        public float volume { get { return m_volume; } set { m_volume = Mathf.Clamp01(value); } }
        public float pitch { get { return m_pitch; } set { m_pitch = value; } }
        public bool loop { get { return m_loop; } set { m_loop = value; } }
        public bool mute { get { return m_mute; } set { m_mute = value; } }
        public float minDistance { get { return m_minDistance; } set { m_minDistance = value; } }
        public float maxDistance { get { return m_maxDistance; } set { m_maxDistance = value; } }

        float Position
        {
            get
            {
                if (!m_playing) return m_offset;
                // A negative pitch still moves the position forwards here, at its absolute rate,
                // unlike Unity, where a negative pitch plays the clip backwards.
                return m_offset + (Time.time - m_startTime) * Math.Abs(m_pitch);
            }
        }

        bool ClipPlaying
        {
            get
            {
                if (!m_playing || m_clip == null) return false;
                if (m_loop || Position < m_clip.length) return true;
                m_playing = false;
                m_offset = 0f;
                return false;
            }
        }

        public bool isPlaying { get { return isActiveAndEnabled && (ClipPlaying || Time.time < m_oneShotsEnd); } }

        public float time
        {
            get
            {
                if (m_clip == null || !ClipPlaying) return m_playing ? 0f : m_offset;
                float t = Position;
                return m_loop ? t % m_clip.length : t;
            }
            set
            {
                m_offset = Math.Max(value, 0f);
                m_startTime = Time.time;
            }
        }

        public int timeSamples
        {
            get { return m_clip == null ? 0 : (int)(time * m_clip.frequency); }
            set { time = m_clip == null ? 0f : (float)value / m_clip.frequency; }
        }

        public void Play()
        {
            if (!m_playing && m_clip != null && m_offset >= m_clip.length) m_offset = 0f;
            if (m_playing) m_offset = 0f;
            m_playing = true;
            m_startTime = Time.time;
            if (m_oneShotsLeft > 0f) { m_oneShotsEnd = Time.time + m_oneShotsLeft; m_oneShotsLeft = 0f; }
        }

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            if (clip == null || m_pitch == 0f) return;
            m_oneShotsEnd = Math.Max(m_oneShotsEnd, Time.time + clip.length / Math.Abs(m_pitch));
        }

        public void Stop()
        {
            m_playing = false;
            m_offset = 0f;
            m_oneShotsEnd = 0f;
            m_oneShotsLeft = 0f;
        }

        public void Pause()
        {
            if (ClipPlaying) m_offset = time;
            m_playing = false;
            m_oneShotsLeft = Math.Max(m_oneShotsEnd - Time.time, 0f);
            m_oneShotsEnd = 0f;
        }
    }
}
