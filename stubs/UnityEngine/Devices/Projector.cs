// Stand-in for the game engine's API (UnityEngine): Projector, which projects a material onto surfaces. Plain stand-in: keeps its material, draws nothing. Written from the calls in src/.
namespace UnityEngine
{
    public class Projector : Behaviour
    {
        public Material material { get; set; }
    }
}
