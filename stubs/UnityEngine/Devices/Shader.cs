// Stand-in for the game engine's API (UnityEngine): Shader, property ids and global keywords. Plain stand-in: ids are handed out per name, keywords kept in a set; nothing is compiled. Written from the calls in src/.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Shader : Object
    {
        private static readonly Dictionary<string, int> s_Ids = new Dictionary<string, int>();
        private static readonly Dictionary<int, string> s_Names = new Dictionary<int, string>();
        private static readonly HashSet<string> s_GlobalKeywords = new HashSet<string>();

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

        public static void EnableKeyword(string keyword) { s_GlobalKeywords.Add(keyword); }
        public static void DisableKeyword(string keyword) { s_GlobalKeywords.Remove(keyword); }
    }
}
