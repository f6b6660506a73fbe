/// <summary>
/// Which background a screen asks for while it is shown. Default is the default.
/// </summary>
internal enum BackgroundData
{
    Default,
    Branch,
    Allowed,
    Blocked
}
