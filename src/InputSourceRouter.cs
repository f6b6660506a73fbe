/// <summary>
/// Keeps the InputSource passed to its constructor in a readonly field.
/// </summary>
internal sealed class InputSourceRouter
{
    readonly InputSource _inputSource;

    public InputSourceRouter(InputSource inputSource)
    {
        _inputSource = inputSource;
    }
}
