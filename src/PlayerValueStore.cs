/// <summary>
/// Keeps the last value applied to the player, with the second value it was stored with.
/// </summary>
internal sealed class PlayerValueStore
{
    int _value;
    uint _secondary;

    public void SetValue(int value, uint secondary)
    {
        _value = value;
        _secondary = secondary;
    }
}
