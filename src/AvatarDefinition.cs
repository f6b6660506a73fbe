/// <summary>
/// A player's avatar: either the custom image the player uploaded or one of the preset avatars,
/// picked by index.
/// </summary>
internal sealed class AvatarDefinition
{
    readonly bool _usesCustomAvatar;
    readonly int _presetIndex;

    public AvatarDefinition(bool usesCustomAvatar, int presetIndex)
    {
        _usesCustomAvatar = usesCustomAvatar;
        _presetIndex = presetIndex;
    }

    public bool UsesCustomAvatar()
    {
        return _usesCustomAvatar;
    }

    public int GetPresetIndex()
    {
        return _presetIndex;
    }
}
