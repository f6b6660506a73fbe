// Stand-in for the game engine's API (UnityEngine): TrailRenderer, a trail behind a moving object. Plain stand-in: keeps its settings, draws nothing. Written from the calls in src/.
namespace UnityEngine
{
    public class TrailRenderer : Renderer
    {
        public float time { get; set; } = 5f;
        public float startWidth { get; set; } = 1f;
        public float endWidth { get; set; } = 1f;
        public Color startColor { get; set; } = Color.white;
        public Color endColor { get; set; } = Color.white;
        public bool emitting { get; set; } = true;

        public void Clear() { }
    }
}
