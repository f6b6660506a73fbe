/// <summary>
/// An interface declaring no members, so any class may implement it.
/// </summary>
internal interface InputHandler
{
}
