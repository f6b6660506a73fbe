/// <summary>
/// An empty class that holds no state and defines no members.
/// </summary>
internal sealed class AvatarTextureLoader
{
}
