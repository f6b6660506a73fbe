/// <summary>
/// One cube type of the cube catalog.
/// </summary>
internal class CubeCatalogEntry
{
}
