using System.IO;

/// <summary>
/// The payload of an enemy-spotted event: the spotting team and the spotted player.
/// </summary>
internal sealed class EnemySpottedEventData : SerializableBase
{
    public readonly int spotterTeamId;
    public readonly int spottedPlayerId;

    public EnemySpottedEventData(int spotterTeamId, int spottedPlayerId)
    {
        this.spotterTeamId = spotterTeamId;
        this.spottedPlayerId = spottedPlayerId;
    }

    public override byte[] Serialize()
    {
        using (MemoryStream output = new MemoryStream())
        {
            using (BinaryWriter writer = new BinaryWriter(output))
            {
                writer.Write(spotterTeamId);
                writer.Write(spottedPlayerId);
                return output.ToArray();
            }
        }
    }
}
