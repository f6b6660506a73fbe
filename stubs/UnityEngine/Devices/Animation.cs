// Stand-in for the game engine's API (UnityEngine): Animation, the legacy clip player. Plain stand-in: keeps its clips and their states; playing runs the state's time with the frame clock; nothing is animated. Written from the calls in src/.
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

        public bool playAutomatically { get; set; } = true;
        public WrapMode wrapMode { get; set; }

        /// <summary>The default clip, played by Play().</summary>
        public AnimationClip clip
        {
            get { return m_Clip; }
            set
            {
                m_Clip = value;
                if (value != null && Find(value.name) == null) AddClip(value, value.name);
            }
        }

        public AnimationState this[string name] { get { AnimationState s = Find(name); if (s != null) s.Advance(); return s; } }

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

        public bool IsPlaying(string name)
        {
            AnimationState s = Find(name);
            if (s == null) return false;
            s.Advance();
            return s.enabled;
        }

        public void AddClip(AnimationClip clip, string newName)
        {
            AnimationState existing = Find(newName);
            if (existing != null) m_States.Remove(existing);
            m_States.Add(new AnimationState(newName, clip) { wrapMode = wrapMode });
        }

        public void RemoveClip(string clipName)
        {
            AnimationState s = Find(clipName);
            if (s != null) m_States.Remove(s);
        }

        public AnimationClip GetClip(string name)
        {
            AnimationState s = Find(name);
            return s != null ? s.clip : null;
        }

        public int GetClipCount() { return m_States.Count; }

        /// <summary>Plays the default clip; false when there is none.</summary>
        public bool Play() { return m_Clip != null && Play(m_Clip.name); }
        public bool Play(PlayMode mode) { return Play(); }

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

        public void CrossFade(string animation) { Play(animation); }
        public void CrossFade(string animation, float fadeLength) { Play(animation); }

        /// <summary>Stops every state and sets its time back to the start.</summary>
        public void Stop()
        {
            foreach (AnimationState s in m_States) { s.enabled = false; s.time = 0f; }
        }

        public void Stop(string name)
        {
            AnimationState s = Find(name);
            if (s != null) { s.enabled = false; s.time = 0f; }
        }

        /// <summary>Sets every state's time back to the start.</summary>
        public void Rewind()
        {
            foreach (AnimationState s in m_States) { s.Advance(); s.time = 0f; }
        }

        public void Rewind(string name)
        {
            AnimationState s = Find(name);
            if (s != null) { s.Advance(); s.time = 0f; }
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
