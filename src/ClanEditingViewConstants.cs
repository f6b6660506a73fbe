/// <summary>
/// The names of the clan editing view's components, which its messages are addressed by.
/// </summary>
internal static class ClanEditingViewConstants
{
    public const string NAME_TEXTENTRY_NAME = nameof(NAME_TEXTENTRY_NAME);
    public const string NAME_CHANGE_AVATAR_BUTTON = nameof(NAME_CHANGE_AVATAR_BUTTON);
    public const string NAME_POPUP_TYPE = nameof(NAME_POPUP_TYPE);
    public const string NAME_ERROR_LABEL = nameof(NAME_ERROR_LABEL);
}
