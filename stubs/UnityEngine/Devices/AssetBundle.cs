// Stand-in for the game engine's API (UnityEngine): AssetBundle, a named set of assets. Plain stand-in: holds the assets put in it by name; the stand-in reads no bundle files, so loading one from a file or memory gives null, as the engine does for data it cannot read. Written from the calls in src/.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AssetBundle : Object
    {
        private static readonly List<AssetBundle> s_Loaded = new List<AssetBundle>();
        private readonly Dictionary<string, Object> m_Assets = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);

        internal AssetBundle(string name)
        {
            this.name = name;
            s_Loaded.Add(this);
        }

        /// <summary>Puts an asset in the bundle under a name (what building the bundle does in the engine).</summary>
        internal void Add(string assetName, Object asset) { m_Assets[assetName] = asset; }

        public static AssetBundle LoadFromFile(string path) { return null; }
        public static AssetBundle LoadFromMemory(byte[] binary) { return null; }
        public static AssetBundle[] GetAllLoadedAssetBundles() { return s_Loaded.ToArray(); }

        public bool Contains(string name) { return m_Assets.ContainsKey(name); }

        public string[] GetAllAssetNames()
        {
            string[] names = new string[m_Assets.Count];
            m_Assets.Keys.CopyTo(names, 0);
            return names;
        }

        public Object LoadAsset(string name) { return LoadAsset(name, typeof(Object)); }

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

        public Object[] LoadAllAssets()
        {
            List<Object> all = new List<Object>(m_Assets.Values);
            return all.ToArray();
        }

        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects)
                foreach (Object asset in m_Assets.Values) Destroy(asset);
            m_Assets.Clear();
            s_Loaded.Remove(this);
            Destroy(this);
        }
    }
}
