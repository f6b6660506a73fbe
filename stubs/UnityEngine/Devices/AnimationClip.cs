// Stand-in for the game engine's API (UnityEngine): AnimationClip, a named animation with a length (the stand-in keeps no curves). Written from the calls in src/.
namespace UnityEngine
{
    public class AnimationClip : Object
    {
        public float length { get; set; }
        public WrapMode wrapMode { get; set; }
    }
}
