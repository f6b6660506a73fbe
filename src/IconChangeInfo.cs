/// <summary>
/// A notification, as the notification observable sends it to the notifications box (whose icon
/// then changes): its text.
/// </summary>
internal sealed class IconChangeInfo
{
    public readonly string text;

    public IconChangeInfo(string text)
    {
        this.text = text;
    }
}
