/// <summary>
/// A player's spotted state.
/// </summary>
internal struct os
{
    public readonly int ownerId;
    public readonly bool isSpotted;

    public os(int ownerId, bool isSpotted)
    {
        this.ownerId = ownerId;
        this.isSpotted = isSpotted;
    }
}
