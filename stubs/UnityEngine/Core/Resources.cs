// Stand-in for the game engine's API (UnityEngine): loading assets from the build's resources. Written from the calls in src/.
namespace UnityEngine
{
    /// <summary>There are no asset files in this build: Load answers null, as the engine does for a missing path.</summary>
    public static class Resources
    {
        public static Object Load(string path)
        {
            return null;
        }

        public static T Load<T>(string path) where T : Object
        {
            return null;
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
