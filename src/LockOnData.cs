/*
 * Converts a lock-on pair to and from eight bytes: the shooter id, then the target id, each
 * written as a little-endian 32-bit integer. Deserialize overwrites both fields in place.
 */
using System.IO;

/// <summary>
/// A lock-on notification: the machine that locked on and its target.
/// </summary>
internal sealed class LockOnData : SerializableBase
{
	public int ShooterId;
	public int TargetId;

	public LockOnData(int shooterId, int targetId)
	{
		ShooterId = shooterId;
		TargetId = targetId;
	}

	public override byte[] Serialize()
	{
		using (MemoryStream output = new MemoryStream())
		{
			using (BinaryWriter writer = new BinaryWriter(output))
			{
				writer.Write(ShooterId);
				writer.Write(TargetId);
				return output.ToArray();
			}
		}
	}

	public override void Deserialize(byte[] data)
	{
		using (MemoryStream input = new MemoryStream(data))
		{
			using (BinaryReader reader = new BinaryReader(input))
			{
				// The reads follow the same order Serialize writes in, and fewer than eight bytes
				// makes a read throw EndOfStreamException.
				ShooterId = reader.ReadInt32();
				TargetId = reader.ReadInt32();
			}
		}
	}
}
