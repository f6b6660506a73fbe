// Stand-in for the game engine's API (UnityEngine): Screen, the display's size and mode. Plain stand-in: a 1920x1080 window. Written from the calls in src/.
namespace UnityEngine
{
    public static class Screen
    {
        private static int s_Width = 1920;
        private static int s_Height = 1080;

        public static int width { get { return s_Width; } }
        public static int height { get { return s_Height; } }
        public static bool fullScreen { get; set; }
    }
}
