/// <summary>
/// A player context that a command can apply a value to.
/// </summary>
internal interface PlayerCommandTarget
{
    void ApplyValue(int value);
}
