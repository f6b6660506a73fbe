using System.Collections;
using System.IO;
using UnityEngine;

/// <summary>
/// Loads asset bundles: a fetch routine's last value is the set of the bundle loaded from its
/// folder.
/// </summary>
internal static class BundleLoader
{
	internal static IEnumerator FetchAssetBundleAsync(string folder, string bundleName)
	{
		AssetBundle mainBundle = AssetBundle.LoadFromFile(Path.Combine(folder, bundleName));
		yield return new AssetBundleSet(mainBundle, new AssetBundle[0]);
	}
}
