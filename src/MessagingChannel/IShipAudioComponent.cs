namespace MessagingChannel
{
    /// <summary>
    /// The audio component of a ship entity.
    /// </summary>
    internal interface IShipAudioComponent
    {
    }
}
