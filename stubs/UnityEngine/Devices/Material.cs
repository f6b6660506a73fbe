// Stand-in for the game engine's API (UnityEngine): Material. Plain stand-in: keeps colours, floats, textures, vectors and keywords by property; renders nothing. Written from the calls in src/.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Material : Object
    {
        private readonly Dictionary<int, Color> m_Colors = new Dictionary<int, Color>();
        private readonly Dictionary<int, float> m_Floats = new Dictionary<int, float>();
        private readonly Dictionary<int, Texture> m_Textures = new Dictionary<int, Texture>();
        private readonly Dictionary<int, Vector4> m_Vectors = new Dictionary<int, Vector4>();
        private readonly HashSet<string> m_Keywords = new HashSet<string>();

        public Material(Shader shader)
        {
            this.shader = shader;
            name = shader != null ? shader.name : string.Empty;
        }

        public Material(Material source)
        {
            shader = source.shader;
            name = source.name;
            renderQueue = source.renderQueue;
            foreach (KeyValuePair<int, Color> p in source.m_Colors) m_Colors[p.Key] = p.Value;
            foreach (KeyValuePair<int, float> p in source.m_Floats) m_Floats[p.Key] = p.Value;
            foreach (KeyValuePair<int, Texture> p in source.m_Textures) m_Textures[p.Key] = p.Value;
            foreach (KeyValuePair<int, Vector4> p in source.m_Vectors) m_Vectors[p.Key] = p.Value;
            foreach (string k in source.m_Keywords) m_Keywords.Add(k);
        }

        public Shader shader { get; set; }
        public int renderQueue { get; set; } = -1;

        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }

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

        public void SetInt(string name, int value) { SetFloat(name, value); }
        public void SetInt(int nameID, int value) { SetFloat(nameID, value); }
        public int GetInt(string name) { return (int)GetFloat(name); }
        public int GetInt(int nameID) { return (int)GetFloat(nameID); }

        public void SetTexture(string name, Texture value) { SetTexture(Shader.PropertyToID(name), value); }
        public void SetTexture(int nameID, Texture value) { m_Textures[nameID] = value; }
        public Texture GetTexture(string name) { return GetTexture(Shader.PropertyToID(name)); }
        public Texture GetTexture(int nameID)
        {
            Texture t;
            return m_Textures.TryGetValue(nameID, out t) ? t : null;
        }

        public void SetVector(string name, Vector4 value) { SetVector(Shader.PropertyToID(name), value); }
        public void SetVector(int nameID, Vector4 value) { m_Vectors[nameID] = value; }
        public Vector4 GetVector(string name) { return GetVector(Shader.PropertyToID(name)); }
        public Vector4 GetVector(int nameID)
        {
            Vector4 v;
            if (m_Vectors.TryGetValue(nameID, out v)) return v;
            Color c;
            return m_Colors.TryGetValue(nameID, out c) ? (Vector4)c : Vector4.zero;
        }

        /// <summary>Whether the property has been given a value (the stand-in has no shader source to read).</summary>
        public bool HasProperty(string name) { return HasProperty(Shader.PropertyToID(name)); }
        public bool HasProperty(int nameID)
        {
            return m_Colors.ContainsKey(nameID) || m_Floats.ContainsKey(nameID) || m_Textures.ContainsKey(nameID) || m_Vectors.ContainsKey(nameID);
        }

        public void EnableKeyword(string keyword) { m_Keywords.Add(keyword); }
        public void DisableKeyword(string keyword) { m_Keywords.Remove(keyword); }
        public bool IsKeywordEnabled(string keyword) { return m_Keywords.Contains(keyword); }

        /// <summary>Blends the colours and floats that both materials have.</summary>
        public void Lerp(Material start, Material end, float t)
        {
            foreach (KeyValuePair<int, Color> p in start.m_Colors)
            {
                Color e;
                if (end.m_Colors.TryGetValue(p.Key, out e)) m_Colors[p.Key] = Color.Lerp(p.Value, e, t);
            }
            foreach (KeyValuePair<int, float> p in start.m_Floats)
            {
                float e;
                if (end.m_Floats.TryGetValue(p.Key, out e)) m_Floats[p.Key] = Mathf.Lerp(p.Value, e, t);
            }
        }
    }
}
