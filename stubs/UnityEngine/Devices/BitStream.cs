// Stand-in for the game engine's API (UnityEngine): BitStream, the old networking's serialisation stream. src/ makes one for writing and asks whether it writes; no values go in it. Written from the calls in src/.
using System.Collections.Generic;

namespace UnityEngine
{
    public class BitStream
    {
        private readonly List<byte> m_Data;

        /// <summary>A stream for writing.</summary>
        public BitStream()
        {
            m_Data = new List<byte>();
            isWriting = true;
        }

        public bool isWriting { get; private set; }
    }
}
