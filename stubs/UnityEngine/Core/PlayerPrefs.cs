// Stand-in for the game engine's API (UnityEngine): player preferences, kept in memory. Written from the calls in src/.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>Key/value preferences held in memory for the run (ints, floats and strings, one value a key).</summary>
    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, object> s_Values = new Dictionary<string, object>();

        public static void SetInt(string key, int value)
        {
            s_Values[key] = value;
        }

        public static int GetInt(string key)
        {
            return GetInt(key, 0);
        }

        public static int GetInt(string key, int defaultValue)
        {
            object v;
            return s_Values.TryGetValue(key, out v) && v is int i ? i : defaultValue;
        }

        public static void SetFloat(string key, float value)
        {
            s_Values[key] = value;
        }

        public static float GetFloat(string key)
        {
            object v;
            return s_Values.TryGetValue(key, out v) && v is float f ? f : 0f;
        }

        public static void SetString(string key, string value)
        {
            s_Values[key] = value ?? string.Empty;
        }

        public static void DeleteKey(string key)
        {
            s_Values.Remove(key);
        }
    }
}
