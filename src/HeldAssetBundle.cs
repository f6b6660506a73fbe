/// <summary>
/// An asset bundle held by a component.
/// </summary>
internal class HeldAssetBundle
{
}
