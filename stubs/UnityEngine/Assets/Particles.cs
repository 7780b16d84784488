// Part of the stand-in for the Unity engine, written from what the game calls: particles are counted and age in game time, none is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    // Legacy particles: ages of the live particles, emission per second while `emit` is on.
    public class ParticleEmitter : Component
    {
        List<float> m_energies = new List<float>();
        ParticleEmitter m_energiesOf;
        float m_updated = float.NaN;
        float m_toEmit;

        public ParticleEmitter() { m_energiesOf = this; }

        public bool emit = true;
        public float minSize = 0.1f;
        public float maxSize = 0.1f;
        public float minEnergy = 3f;
        public float maxEnergy = 3f;
        public float minEmission = 50f;
        public float maxEmission = 50f;
        public float emitterVelocityScale = 0.05f;
        public float angularVelocity;
        public float rndAngularVelocity;
        public bool rndRotation;
        public bool useWorldSpace = true;

        // The particles as they are now (a copy made by Instantiate takes its own list on first use).
        List<float> Sync()
        {
            if (!ReferenceEquals(m_energiesOf, this)) { m_energies = new List<float>(m_energies); m_energiesOf = this; }
            if (float.IsNaN(m_updated)) m_updated = Time.time;
            if (Time.time > m_updated) Advance(Time.time - m_updated);
            m_updated = Time.time;
            return m_energies;
        }

        void Advance(float dt)
        {
            for (int i = 0; i < m_energies.Count; i++) m_energies[i] -= dt;
            m_energies.RemoveAll(e => e <= 0f);
            if (!emit || m_gameObject == null || !m_gameObject.activeInHierarchy) return;
            float rate = (minEmission + maxEmission) * 0.5f, energy = (minEnergy + maxEnergy) * 0.5f;
            if (rate <= 0f || energy <= 0f) return;
            m_toEmit += rate * dt;
            int n = (int)m_toEmit;
            m_toEmit -= n;
            // Born one after another up to now: only the last ones can still be alive.
            for (int k = Math.Min(n, (int)Math.Ceiling(rate * energy)) - 1; k >= 0; k--) if (energy - k / rate > 0f) m_energies.Add(energy - k / rate);
        }

        public int particleCount { get { return Sync().Count; } }

        public void Emit() { Emit((int)Math.Round((minEmission + maxEmission) * 0.5f)); }
        public void Emit(int count)
        {
            List<float> energies = Sync();
            float energy = (minEnergy + maxEnergy) * 0.5f;
            if (energy > 0f) for (int i = 0; i < count; i++) energies.Add(energy);
        }
        public void Emit(Vector3 pos, Vector3 velocity, float size, float energy, Color color, float rotation, float angularVelocity)
        {
            List<float> energies = Sync();
            if (energy > 0f) energies.Add(energy);
        }

        public void Simulate(float deltaTime)
        {
            Sync();
            if (deltaTime > 0f) Advance(deltaTime);
        }
    }

    public class EllipsoidParticleEmitter : ParticleEmitter
    {
    }

    public sealed class ParticleAnimator : Component
    {
        Color[] m_colorAnimation = { Color.white, Color.white, Color.white, Color.white, Color.white };

        public bool doesAnimateColor = true;
        public float sizeGrow;
        public float damping = 1f;
        public Color[] colorAnimation
        {
            get { return (Color[])m_colorAnimation.Clone(); }
            set { m_colorAnimation = value == null ? new Color[0] : (Color[])value.Clone(); }
        }
    }

    public class ParticleRenderer : Renderer
    {
    }

    // Shuriken particles: emission for `duration` (or for ever when looping) from Play, and bursts by Emit.
    public sealed class ParticleSystem : Component
    {
        List<float> m_deaths = new List<float>();
        ParticleSystem m_deathsOf;
        bool m_playing;
        float m_playStart;
        float m_emitUntil;
        float m_updated;
        float m_toEmit;
        bool m_loop = true;

        public ParticleSystem() { m_deathsOf = this; }

        public bool enableEmission = true;
        public float emissionRate = 10f;
        public float duration = 5f;
        public float startLifetime = 5f;
        public float startSize = 1f;
        public float startSpeed = 5f;
        public Color startColor = Color.white;
        public float gravityModifier;

        public bool loop
        {
            get { return m_loop; }
            set
            {
                Sync();
                m_loop = value;
                if (!m_playing) return;
                if (value) m_emitUntil = float.PositiveInfinity;
                else m_emitUntil = m_playStart + Math.Max((float)Math.Ceiling((Time.time - m_playStart) / duration), 1f) * duration;
            }
        }

        // Emission since the last look, then the particles that have died are let go.
        List<float> Sync()
        {
            if (!ReferenceEquals(m_deathsOf, this)) { m_deaths = new List<float>(m_deaths); m_deathsOf = this; }
            float now = Time.time;
            float end = Math.Min(now, m_emitUntil);
            if (m_playing && enableEmission && emissionRate > 0f && end > m_updated)
            {
                m_toEmit += emissionRate * (end - m_updated);
                int n = (int)m_toEmit;
                m_toEmit -= n;
                // Born one after another up to the end of emission: only the last ones can still be alive.
                for (int k = Math.Min(n, (int)Math.Ceiling(emissionRate * startLifetime)) - 1; k >= 0; k--)
                    m_deaths.Add(end - k / emissionRate + startLifetime);
            }
            if (m_playing && now >= m_emitUntil && m_deaths.TrueForAll(d => d <= now)) m_playing = false;
            m_updated = now;
            m_deaths.RemoveAll(d => d <= now);
            return m_deaths;
        }

        public bool IsAlive() { return Sync().Count > 0 || m_playing; }

        public void Play()
        {
            Sync();
            if (m_playing && Time.time < m_emitUntil) return;
            m_playing = true;
            m_playStart = Time.time;
            m_emitUntil = m_loop ? float.PositiveInfinity : m_playStart + duration;
            m_toEmit = 0f;
        }


        public void Emit(int count)
        {
            List<float> deaths = Sync();
            for (int i = 0; i < count; i++) deaths.Add(Time.time + startLifetime);
        }
    }

    public class ParticleSystemRenderer : Renderer
    {
    }
}
