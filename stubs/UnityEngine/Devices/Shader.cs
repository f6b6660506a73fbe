// Stand-in for the game engine's API (UnityEngine): Shader, property ids and global keywords. Plain stand-in: ids are handed out per name, keywords kept in a set; nothing is compiled. Written from the calls in src/.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Shader : Object
    {
        private static readonly Dictionary<string, int> s_Ids = new Dictionary<string, int>();
        private static readonly Dictionary<int, string> s_Names = new Dictionary<int, string>();
        private static readonly Dictionary<string, Shader> s_Shaders = new Dictionary<string, Shader>();
        private static readonly HashSet<string> s_GlobalKeywords = new HashSet<string>();

        private Shader(string name) : base()
        {
            this.name = name;
        }

        /// <summary>The same id for the same name, a new one for each new name.</summary>
        public static int PropertyToID(string name)
        {
            lock (s_Ids)
            {
                int id;
                if (!s_Ids.TryGetValue(name, out id))
                {
                    id = s_Ids.Count + 1;
                    s_Ids[name] = id;
                    s_Names[id] = name;
                }
                return id;
            }
        }

        internal static string IDToName(int id)
        {
            lock (s_Ids)
            {
                string name;
                return s_Names.TryGetValue(id, out name) ? name : null;
            }
        }

        /// <summary>The shader of that name (one object per name).</summary>
        public static Shader Find(string name)
        {
            if (name == null) return null;
            Shader shader;
            if (!s_Shaders.TryGetValue(name, out shader) || shader == null)
            {
                shader = new Shader(name);
                s_Shaders[name] = shader;
            }
            return shader;
        }

        public static void EnableKeyword(string keyword) { s_GlobalKeywords.Add(keyword); }
        public static void DisableKeyword(string keyword) { s_GlobalKeywords.Remove(keyword); }
        public static bool IsKeywordEnabled(string keyword) { return s_GlobalKeywords.Contains(keyword); }
    }
}
