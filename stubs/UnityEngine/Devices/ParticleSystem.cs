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

        public Color startColor { get; set; } = Color.white;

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
        }
    }
}
