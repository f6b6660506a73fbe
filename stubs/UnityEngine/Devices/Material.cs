// Stand-in for the game engine's API (UnityEngine): Material. Plain stand-in: keeps colours and floats by property; renders nothing. Written from the calls in src/.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Material : Object
    {
        private readonly Dictionary<int, Color> m_Colors = new Dictionary<int, Color>();
        private readonly Dictionary<int, float> m_Floats = new Dictionary<int, float>();
        private readonly Dictionary<int, Texture> m_Textures = new Dictionary<int, Texture>();
        private readonly Dictionary<int, Vector4> m_Vectors = new Dictionary<int, Vector4>();

        public Material(Shader shader)
        {
            this.shader = shader;
            name = shader != null ? shader.name : string.Empty;
        }

        public Shader shader { get; set; }

        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }

        public void SetColor(string name, Color value) { SetColor(Shader.PropertyToID(name), value); }
        public void SetColor(int nameID, Color value) { m_Colors[nameID] = value; }
        public Color GetColor(string name) { return GetColor(Shader.PropertyToID(name)); }
        public Color GetColor(int nameID)
        {
            Color c;
            if (m_Colors.TryGetValue(nameID, out c)) return c;
            Vector4 v;
            return m_Vectors.TryGetValue(nameID, out v) ? (Color)v : new Color(0f, 0f, 0f, 0f);
        }

        public void SetFloat(string name, float value) { SetFloat(Shader.PropertyToID(name), value); }
        public void SetFloat(int nameID, float value) { m_Floats[nameID] = value; }
        public float GetFloat(string name) { return GetFloat(Shader.PropertyToID(name)); }
        public float GetFloat(int nameID)
        {
            float f;
            return m_Floats.TryGetValue(nameID, out f) ? f : 0f;
        }

        /// <summary>Whether the property has been given a value (the stand-in has no shader source to read).</summary>
        public bool HasProperty(string name) { return HasProperty(Shader.PropertyToID(name)); }
        public bool HasProperty(int nameID)
        {
            return m_Colors.ContainsKey(nameID) || m_Floats.ContainsKey(nameID) || m_Textures.ContainsKey(nameID) || m_Vectors.ContainsKey(nameID);
        }
    }
}
