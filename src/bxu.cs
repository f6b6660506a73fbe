/// <summary>
/// The payload of an enemy-spotted event: the spotting team and the spotted player.
/// </summary>
internal sealed class bxu : SerializableBase
{
    public readonly int spotterTeamId;
    public readonly int spottedPlayerId;

    public bxu(int spotterTeamId, int spottedPlayerId)
    {
        this.spotterTeamId = spotterTeamId;
        this.spottedPlayerId = spottedPlayerId;
    }
}
