/// <summary>
/// A change of a notification icon, as the notification observable sends it.
/// </summary>
internal sealed class IconChangeInfo
{
}
