// Stand-in for the game engine's API (UnityEngine): AnimationState, the playing state of one clip of an Animation (time, speed, whether it plays). Written from the calls in src/.
namespace UnityEngine
{
    public sealed class AnimationState
    {
        public string name { get; set; }
        public AnimationClip clip { get; private set; }
        public bool enabled { get; set; }
        public float time { get; set; }
        public float speed { get; set; } = 1f;
        public float weight { get; set; }
        public int layer { get; set; }
        public WrapMode wrapMode { get; set; }
        public float length { get { return clip != null ? clip.length : 0f; } }

        internal float m_LastUpdate;

        /// <summary>Moves the state's time on to now; a non-looping clip stops at its end.</summary>
        internal void Advance()
        {
            float now = Time.time;
            if (enabled)
            {
                time += (now - m_LastUpdate) * speed;
                WrapMode mode = wrapMode != WrapMode.Default ? wrapMode : (clip != null ? clip.wrapMode : WrapMode.Default);
                bool loops = mode == WrapMode.Loop || mode == WrapMode.PingPong || mode == WrapMode.ClampForever;
                if (!loops && length >= 0f && time >= length)
                {
                    time = 0f;
                    enabled = false;
                }
            }
            m_LastUpdate = now;
        }
    }
}
