using System.Collections;

/// <summary>
/// Loads the cube list asset bundle during start-up; the bundle set is kept for the whole
/// session.
/// </summary>
internal static class CubeListAssetBundleLoader
{
	const string BUNDLE_FOLDER = "CubeListBundles";

	const string BUNDLE_NAME = "cubelist";

	static AssetBundleSet _assetBundleAndDependencies;

	internal static IEnumerator Preload()
	{
		var assetBundleAndDependencies = BundleLoader.FetchAssetBundleAsync(BUNDLE_FOLDER, BUNDLE_NAME);
		yield return assetBundleAndDependencies;
		_assetBundleAndDependencies = (AssetBundleSet) assetBundleAndDependencies.Current;
	}
}
