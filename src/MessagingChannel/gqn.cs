namespace MessagingChannel
{
    /// <summary>
    /// The targeting component of a ship's effects entity.
    /// </summary>
    internal interface gqn
    {
    }
}
