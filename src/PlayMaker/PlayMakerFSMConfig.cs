namespace PlayMaker
{
    /// <summary>
    /// The configuration a PlayMaker state machine is set up with.
    /// </summary>
    internal sealed class PlayMakerFSMConfig
    {
    }
}
