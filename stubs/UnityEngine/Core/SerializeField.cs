// Stand-in for the game engine's API (UnityEngine): marks a private field as saved with its object. Written from the calls in src/.
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }
}
