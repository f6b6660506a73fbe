/// <summary>
/// Holds a loaded main asset bundle together with the bundles passed as its dependencies.
/// </summary>
internal sealed class AssetBundleSet
{
    public readonly UnityEngine.AssetBundle MainBundle;
    private readonly UnityEngine.AssetBundle[] dependencyBundles;

    public AssetBundleSet(UnityEngine.AssetBundle mainBundle, UnityEngine.AssetBundle[] dependencies)
    {
        MainBundle = mainBundle;
        dependencyBundles = dependencies;
    }
}
