/// <summary>
/// A sealed subclass of dyu that declares no members of its own.
/// </summary>
internal sealed class aad : dyu
{
}
