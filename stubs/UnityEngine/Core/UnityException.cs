// Stand-in for the game engine's API (UnityEngine): the engine's own exception. Written from the calls in src/.
using System;

namespace UnityEngine
{
    public class UnityException : Exception
    {
        public UnityException()
        {
        }

        public UnityException(string message) : base(message)
        {
        }
    }
}
