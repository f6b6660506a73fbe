// Stand-in for the game engine's API (UnityEngine): Animator, the state-machine animation player. Plain stand-in: keeps its triggers and the state last asked for; runs no state machine. Written from the calls in src/.
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        private readonly HashSet<int> m_Triggers = new HashSet<int>();

        /// <summary>Hash of the state last played (0 before any).</summary>
        public int currentStateHash { get; private set; }

        /// <summary>The engine's name hash: CRC-32 of the UTF-8 name.</summary>
        public static int StringToHash(string name)
        {
            uint crc = 0xFFFFFFFFu;
            foreach (byte b in Encoding.UTF8.GetBytes(name ?? string.Empty))
            {
                crc ^= b;
                for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320u : crc >> 1;
            }
            return unchecked((int)~crc);
        }

        public void SetTrigger(string name) { SetTrigger(StringToHash(name)); }
        public void SetTrigger(int id) { m_Triggers.Add(id); }
        /// <summary>Whether the trigger is set and not yet reset.</summary>
        public bool IsTriggerSet(int id) { return m_Triggers.Contains(id); }

        public void Play(string stateName) { Play(StringToHash(stateName), -1, float.NegativeInfinity); }
        public void Play(int stateNameHash, int layer, float normalizedTime) { currentStateHash = stateNameHash; }
    }
}
