using System.IO;

/// <summary>
/// A vote after the battle: the player voted for, the change of the count (+1 or -1) and the kind
/// of vote. One instance is reused: SetVote sets all three again.
/// </summary>
internal sealed class ShortcutHintEvent : SerializableBase
{
	public string oqj;
	public int oqk;
	public VoteType oql;

	public ShortcutHintEvent(string playerName, int count, VoteType voteType)
	{
		SetVote(playerName, count, voteType);
	}

	public void SetVote(string playerName, int count, VoteType voteType)
	{
		oqj = playerName;
		oqk = count;
		oql = voteType;
	}

	public override byte[] Serialize()
	{
		using (MemoryStream output = new MemoryStream())
		{
			using (BinaryWriter writer = new BinaryWriter(output))
			{
				writer.Write(oqj);
				writer.Write(oqk);
				writer.Write((int)oql);
				return output.ToArray();
			}
		}
	}
}
