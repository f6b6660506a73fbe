// Stand-in for the game engine's API (UnityEngine): Animation, the legacy clip player. Plain stand-in: keeps the states of its clips (src/ adds no clips, so there are none); playing runs a state's time with the frame clock; nothing is animated. Written from the calls in src/.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum PlayMode
    {
        StopSameLayer = 0,
        StopAll = 4
    }

    public class Animation : Behaviour, IEnumerable
    {
        private readonly List<AnimationState> m_States = new List<AnimationState>();
        private AnimationClip m_Clip;

        public bool isPlaying
        {
            get
            {
                foreach (AnimationState s in m_States)
                {
                    s.Advance();
                    if (s.enabled) return true;
                }
                return false;
            }
        }

        /// <summary>Plays the default clip; false when there is none.</summary>
        public bool Play() { return m_Clip != null && Play(m_Clip.name); }

        /// <summary>Plays the named clip from where its state is; false when there is no such clip.</summary>
        public bool Play(string animation) { return Play(animation, PlayMode.StopSameLayer); }
        public bool Play(string animation, PlayMode mode)
        {
            AnimationState state = Find(animation);
            if (state == null) return false;
            foreach (AnimationState s in m_States)
            {
                if (s == state) continue;
                if (mode == PlayMode.StopAll || s.layer == state.layer) { s.enabled = false; s.time = 0f; }
            }
            state.Advance();
            state.enabled = true;
            state.weight = 1f;
            state.m_LastUpdate = Time.time;
            return true;
        }

        /// <summary>Stops every state and sets its time back to the start.</summary>
        public void Stop()
        {
            foreach (AnimationState s in m_States) { s.enabled = false; s.time = 0f; }
        }

        /// <summary>Sets every state's time back to the start.</summary>
        public void Rewind()
        {
            foreach (AnimationState s in m_States) { s.Advance(); s.time = 0f; }
        }

        /// <summary>Applies the current state to the object in the engine; nothing is animated here.</summary>
        public void Sample()
        {
            foreach (AnimationState s in m_States) s.Advance();
        }

        public IEnumerator GetEnumerator() { return m_States.GetEnumerator(); }

        private AnimationState Find(string name)
        {
            foreach (AnimationState s in m_States)
                if (s.name == name) return s;
            return null;
        }
    }
}
