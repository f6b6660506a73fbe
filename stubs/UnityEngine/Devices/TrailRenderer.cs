// Stand-in for the game engine's API (UnityEngine): TrailRenderer, a trail behind a moving object. Plain stand-in: draws nothing (src/ only names the type). Written from the calls in src/.
namespace UnityEngine
{
    public class TrailRenderer : Renderer
    {
    }
}
