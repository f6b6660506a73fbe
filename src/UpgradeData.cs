/// <summary>
/// An empty class that defines no fields, properties or methods.
/// </summary>
internal sealed class UpgradeData
{
}
