// Stand-in for the game engine's API (UnityEngine): Texture, the base of the image types; keeps its size. Written from the calls in src/.
namespace UnityEngine
{
    public class Texture : Object
    {
        internal int m_Width;
        internal int m_Height;

        public virtual int width { get { return m_Width; } set { m_Width = value; } }
        public virtual int height { get { return m_Height; } set { m_Height = value; } }
    }
}
