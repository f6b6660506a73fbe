// Stand-in for the game engine's API (UnityEngine): AssetBundle, a named set of assets. Plain stand-in: it reads no bundle files, so loading one from a file gives null, as the engine does for data it cannot read, and no bundle holds any asset. Written from the calls in src/.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AssetBundle : Object
    {
        private readonly Dictionary<string, Object> m_Assets = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);

        public static AssetBundle LoadFromFile(string path) { return null; }

        public Object LoadAsset(string name, Type type)
        {
            Object asset;
            if (name != null && m_Assets.TryGetValue(name, out asset) && asset != null && type.IsInstanceOfType(asset)) return asset;
            return null;
        }

        public T LoadAsset<T>(string name) where T : Object
        {
            return (T)LoadAsset(name, typeof(T));
        }
    }
}
