namespace MessagingChannel
{
    /// <summary>
    /// The lights component of a ship's effects entity.
    /// </summary>
    internal interface mx
    {
    }
}
