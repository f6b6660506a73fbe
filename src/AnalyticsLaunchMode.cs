/// <summary>
/// How the client was launched, as the analytics session records it.
/// </summary>
internal enum AnalyticsLaunchMode
{
}

/// <summary>
/// How the player logged in, as the analytics session records it.
/// </summary>
internal enum AnalyticsLoginType
{
}
