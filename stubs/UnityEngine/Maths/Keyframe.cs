// Stand-in for the game engine's API (UnityEngine): Keyframe, one key of an AnimationCurve, and WrapMode. Written from the calls in src/.
using System;

namespace UnityEngine
{
    [Serializable]
    public struct Keyframe
    {
        private float m_Time;
        private float m_Value;
        private float m_InTangent;
        private float m_OutTangent;

        public Keyframe(float time, float value)
        {
            m_Time = time; m_Value = value; m_InTangent = 0f; m_OutTangent = 0f;
            tangentsSet = false;
        }
        public Keyframe(float time, float value, float inTangent, float outTangent)
        {
            m_Time = time; m_Value = value; m_InTangent = inTangent; m_OutTangent = outTangent;
            tangentsSet = true;
        }

        public float time { get { return m_Time; } set { m_Time = value; } }
        public float value { get { return m_Value; } set { m_Value = value; } }
        public float inTangent { get { return m_InTangent; } set { m_InTangent = value; tangentsSet = true; } }
        public float outTangent { get { return m_OutTangent; } set { m_OutTangent = value; tangentsSet = true; } }

        /// <summary>Whether tangents were given; the curve is Hermite between keys that have them, else linear.</summary>
        internal bool tangentsSet;
    }

    public enum WrapMode
    {
        Loop = 2,
        PingPong = 4,
        Default = 0,
        ClampForever = 8
    }
}
