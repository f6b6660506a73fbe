using System.Collections;

namespace Game.CosmeticActions
{
    /// <summary>
    /// Loads the emotigrams asset bundle during start-up; the bundle set is kept for the whole
    /// session.
    /// </summary>
    internal static class EmotigramsAssetBundleLoader
    {
        const string BUNDLE_FOLDER = "EmotigramsBundles";

        const string BUNDLE_NAME = "emotigrams";

        static AssetBundleSet _assetBundleAndDependencies;

        internal static IEnumerator Preload()
        {
            var assetBundleAndDependencies = BundleLoader.FetchAssetBundleAsync(BUNDLE_FOLDER, BUNDLE_NAME);
            yield return assetBundleAndDependencies;
            _assetBundleAndDependencies = (AssetBundleSet) assetBundleAndDependencies.Current;
        }
    }
}
