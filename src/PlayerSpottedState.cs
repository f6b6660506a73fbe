/// <summary>
/// A player's spotted state.
/// </summary>
internal struct PlayerSpottedState
{
    public readonly int ownerId;
    public readonly bool isSpotted;

    public PlayerSpottedState(int ownerId, bool isSpotted)
    {
        this.ownerId = ownerId;
        this.isSpotted = isSpotted;
    }
}
