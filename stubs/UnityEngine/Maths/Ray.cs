// Stand-in for the game engine's API (UnityEngine): Ray, an origin and a unit direction. src/ names the type in signatures only.
using System;

namespace UnityEngine
{
    [Serializable]
    public struct Ray
    {
        private Vector3 m_Origin;
        private Vector3 m_Direction;

        public override string ToString() { return "Origin: " + m_Origin + ", Dir: " + m_Direction; }
    }
}
