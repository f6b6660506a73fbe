/// <summary>
/// An ICubeProvider implementation that declares no members of its own.
/// </summary>
internal sealed class CubeProvider : ICubeProvider
{
}
