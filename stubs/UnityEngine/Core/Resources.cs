// Stand-in for the game engine's API (UnityEngine): loading assets from the build's resources. Written from the calls in src/.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// There are no asset files in this build: the assets are those the host gives with Add (in memory,
    /// as PlayerPrefs keeps its values); Load answers null for any other path, as the engine does for a
    /// missing one. Game objects given wait under an inactive root, out of the scene, as prefabs do.
    /// </summary>
    public static class Resources
    {
        private static readonly Dictionary<string, Object> s_Assets = new Dictionary<string, Object>();
        private static GameObject s_Root;

        public static void Add(string path, Object asset)
        {
            if (asset is GameObject go)
            {
                if (s_Root == null)
                {
                    s_Root = new GameObject("Resources");
                    s_Root.SetActive(false);
                }
                go.transform.SetParent(s_Root.transform, false);
            }
            s_Assets[path] = asset;
        }

        public static Object Load(string path)
        {
            Object asset;
            return path != null && s_Assets.TryGetValue(path, out asset) && asset != null ? asset : null;
        }

        public static T Load<T>(string path) where T : Object
        {
            return Load(path) as T;
        }

        /// <summary>Nothing is loaded, so nothing to unload: the operation is done at once.</summary>
        public static AsyncOperation UnloadUnusedAssets()
        {
            AsyncOperation op = new AsyncOperation();
            op.Finish();
            return op;
        }
    }
}
