/// <summary>
/// A message between the social screens: what happened, a detail naming whom it is for, and any
/// data that goes with it.
/// </summary>
internal sealed class SocialMessage
{
    public readonly SocialMessageType messageDispatched;
    public readonly string extraDetails;
    public readonly object extraData;

    public SocialMessage(SocialMessageType messageDispatched, string extraDetails, object extraData = null)
    {
        this.messageDispatched = messageDispatched;
        this.extraDetails = extraDetails;
        this.extraData = extraData;
    }
}
