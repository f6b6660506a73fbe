/// <summary>
/// Declares no members, so instances carry neither state nor behaviour.
/// </summary>
internal sealed class EmptyInstaller
{
}
