/// <summary>
/// Internal kinds of moderation sanction, from warning and mute to kick.
/// </summary>
internal enum SanctionType
{
    Warning,
    Mute,
    Suspension,
    Note,
    Kick
}
