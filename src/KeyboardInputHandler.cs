/// <summary>
/// An InputHandler that declares no members of its own.
/// </summary>
internal sealed class KeyboardInputHandler : InputHandler
{
}
