/// <summary>
/// Zone settings fixed at construction. The constructor takes height before width and isLooping
/// before isActive, unlike the field order, so positional calls must follow the parameter list.
/// </summary>
internal sealed class ZoneParameters
{
    public readonly int Width;
    public readonly int Height;
    public readonly int Depth;
    public readonly bool IsActive;
    public readonly BaseSlot Mode;
    public readonly bool IsLooping;
    public readonly bool IsLocked;

    public ZoneParameters(int height, int width, int depth, bool isLooping, bool isActive, BaseSlot mode, bool isLocked)
    {
        Width = width;
        Height = height;
        Depth = depth;
        Mode = mode;
        IsLooping = isLooping;
        IsActive = isActive;
        IsLocked = isLocked;
    }
}
