// Stand-in for the game engine's API (UnityEngine): ParticleSystem. Plain stand-in: keeps whether it plays and its settings (main module, start colour); emits and draws no particles. Written from the calls in src/.
using System.Collections.Generic;

namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        private bool m_Playing;
        private bool m_Paused;
        private float m_StartTime;

        internal bool m_PlayOnAwake = true;
        internal bool m_Loop = true;
        internal float m_Duration = 5f;
        internal float m_SimulationSpeed = 1f;

        public Color startColor { get; set; } = Color.white;

        public bool isPlaying { get { return m_Playing && !m_Paused; } }
        public bool isPaused { get { return m_Paused; } }
        public bool isStopped { get { return !m_Playing && !m_Paused; } }

        /// <summary>Seconds since it started playing, wrapped by the duration when it loops.</summary>
        public float time
        {
            get
            {
                if (!m_Playing) return 0f;
                float t = (Time.time - m_StartTime) * m_SimulationSpeed;
                return m_Loop && m_Duration > 0f ? t % m_Duration : Mathf.Min(t, m_Duration);
            }
        }

        public MainModule main { get { return new MainModule(this); } }

        public void Play() { Play(true); }
        public void Play(bool withChildren)
        {
            foreach (ParticleSystem ps in Systems(withChildren))
            {
                if (!ps.m_Playing) ps.m_StartTime = Time.time;
                ps.m_Playing = true;
                ps.m_Paused = false;
            }
        }

        public void Stop() { Stop(true); }
        public void Stop(bool withChildren)
        {
            foreach (ParticleSystem ps in Systems(withChildren))
            {
                ps.m_Playing = false;
                ps.m_Paused = false;
            }
        }

        public void Pause() { Pause(true); }
        public void Pause(bool withChildren)
        {
            foreach (ParticleSystem ps in Systems(withChildren))
                if (ps.m_Playing) ps.m_Paused = true;
        }

        public void Clear() { }
        public void Clear(bool withChildren) { }

        private IEnumerable<ParticleSystem> Systems(bool withChildren)
        {
            if (!withChildren || gameObject == null)
            {
                yield return this;
                yield break;
            }
            foreach (ParticleSystem ps in gameObject.GetComponentsInChildren<ParticleSystem>(true)) yield return ps;
        }

        /// <summary>The main settings; a handle onto the system, so setting through a copy changes the system.</summary>
        public struct MainModule
        {
            private readonly ParticleSystem m_System;

            internal MainModule(ParticleSystem system) { m_System = system; }

            public bool playOnAwake { get { return m_System.m_PlayOnAwake; } set { m_System.m_PlayOnAwake = value; } }
            public bool loop { get { return m_System.m_Loop; } set { m_System.m_Loop = value; } }
            public float duration { get { return m_System.m_Duration; } set { m_System.m_Duration = value; } }
            public float simulationSpeed { get { return m_System.m_SimulationSpeed; } set { m_System.m_SimulationSpeed = value; } }
            public Color startColor { get { return m_System.startColor; } set { m_System.startColor = value; } }
        }
    }
}
