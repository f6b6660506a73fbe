// Stand-in for the game engine's API (UnityEngine): RenderSettings, the scene's lighting settings (the ambient intensity), kept as given. Written from the calls in src/.
namespace UnityEngine
{
    public static class RenderSettings
    {
        public static float ambientIntensity { get; set; } = 1f;
    }
}
