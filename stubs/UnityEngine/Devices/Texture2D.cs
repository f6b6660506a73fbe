// Stand-in for the game engine's API (UnityEngine): Texture2D, an image held as a pixel array in memory (pixels set, read, resized; image files read by their headers, JPEG written by TextureEncoding). Written from the calls in src/.
using System;

namespace UnityEngine
{
    public enum TextureFormat
    {
        RGBA32 = 4,
        ARGB32 = 5
    }

    public class Texture2D : Texture
    {
        private Color32[] m_Pixels;

        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true)
        {
        }

        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain)
        {
            m_Width = Math.Max(0, width);
            m_Height = Math.Max(0, height);
            format = textureFormat;
            m_Pixels = new Color32[m_Width * m_Height];
        }

        public TextureFormat format { get; private set; }

        public override int width { get { return m_Width; } set { throw new UnityException("Texture2D width can't be set; use Resize"); } }
        public override int height { get { return m_Height; } set { throw new UnityException("Texture2D height can't be set; use Resize"); } }

        public Color GetPixel(int x, int y)
        {
            if (m_Width == 0 || m_Height == 0) return new Color(0f, 0f, 0f, 0f);
            x = Mathf.Clamp(x, 0, m_Width - 1);
            y = Mathf.Clamp(y, 0, m_Height - 1);
            return m_Pixels[y * m_Width + x];
        }

        public void SetPixel(int x, int y, Color color)
        {
            if (x < 0 || y < 0 || x >= m_Width || y >= m_Height) return;
            m_Pixels[y * m_Width + x] = color;
        }

        public Color GetPixelBilinear(float u, float v)
        {
            if (m_Width == 0 || m_Height == 0) return new Color(0f, 0f, 0f, 0f);
            float x = u * m_Width - 0.5f, y = v * m_Height - 0.5f;
            int x0 = Mathf.FloorToInt(x), y0 = Mathf.FloorToInt(y);
            float fx = x - x0, fy = y - y0;
            Color a = Color.LerpUnclamped(GetPixel(x0, y0), GetPixel(x0 + 1, y0), fx);
            Color b = Color.LerpUnclamped(GetPixel(x0, y0 + 1), GetPixel(x0 + 1, y0 + 1), fx);
            return Color.LerpUnclamped(a, b, fy);
        }

        public Color[] GetPixels()
        {
            Color[] result = new Color[m_Pixels.Length];
            for (int i = 0; i < result.Length; i++) result[i] = m_Pixels[i];
            return result;
        }

        public void SetPixels(Color[] colors)
        {
            if (colors == null || colors.Length != m_Pixels.Length)
                throw new ArgumentException("Array size must be at least width*height");
            for (int i = 0; i < colors.Length; i++) m_Pixels[i] = colors[i];
        }

        public Color32[] GetPixels32() { return (Color32[])m_Pixels.Clone(); }

        /// <summary>Changes the size; the pixels become undefined (cleared), as in the engine.</summary>
        public bool Resize(int width, int height)
        {
            m_Width = Math.Max(0, width);
            m_Height = Math.Max(0, height);
            m_Pixels = new Color32[m_Width * m_Height];
            return true;
        }

        /// <summary>Uploads to the graphics card in the engine; nothing to do here.</summary>
        public void Apply() { }

        /// <summary>
        /// Reads a PNG or JPEG file. The size is taken from the file's header; the stand-in has no
        /// image decoder, so the pixels are left mid-grey. False for data that is not such a file.
        /// </summary>
        public bool LoadImage(byte[] data)
        {
            int w, h;
            if (!TextureEncoding.ReadImageSize(data, out w, out h)) return false;
            Resize(w, h);
            format = TextureFormat.RGBA32;
            Color32 grey = new Color32(128, 128, 128, 255);
            for (int i = 0; i < m_Pixels.Length; i++) m_Pixels[i] = grey;
            return true;
        }

        /// <summary>Writes the pixels as a baseline JPEG file.</summary>
        public byte[] EncodeToJPG(int quality)
        {
            return TextureEncoding.EncodeJpeg(m_Pixels, m_Width, m_Height, quality);
        }

        public byte[] EncodeToJPG() { return EncodeToJPG(75); }
    }
}
