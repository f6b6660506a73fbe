// Stand-in for the game engine's API (UnityEngine): RenderTexture, a texture a camera draws into. Plain stand-in: keeps its size, depth and format; nothing is drawn. Written from the calls in src/.
namespace UnityEngine
{
    public enum RenderTextureFormat
    {
        ARGB32 = 0
    }

    public class RenderTexture : Texture
    {
        private bool m_Created;

        public RenderTexture(int width, int height, int depth, RenderTextureFormat format)
        {
            m_Width = width;
            m_Height = height;
            this.depth = depth;
            this.format = format;
        }

        public int depth { get; set; }
        public RenderTextureFormat format { get; set; }

        public bool Create()
        {
            m_Created = true;
            return true;
        }

        public void Release() { m_Created = false; }
    }
}
