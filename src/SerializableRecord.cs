/*
 * Serializes a reference, slot and duration into six bytes: one byte each for reference and slot,
 * then a four-byte float.
 */
#nullable disable
using System.IO;

internal sealed class SerializableRecord : SerializableBase
{
  public float Duration;
  public int Reference;
  public int Slot;

  public SerializableRecord(byte[] data)
    : base(data)
  {
  }

  /// <summary>
  /// Slot is left at its default of 0 here.
  /// </summary>
  public SerializableRecord(float duration, int iRef)
  {
    this.Duration = duration;
    this.Reference = iRef;
  }

  public override byte[] Serialize()
  {
    using (MemoryStream output = new MemoryStream())
    {
      using (BinaryWriter binaryWriter = new BinaryWriter(output))
      {
        // Casting to byte keeps only the low eight bits, so values outside 0 to 255 do not
        // round-trip; 300 reads back as 44.
        binaryWriter.Write((byte) this.Reference);
        binaryWriter.Write((byte) this.Slot);
        binaryWriter.Write(this.Duration);
        return output.ToArray();
      }
    }
  }

  public override void Deserialize(byte[] data)
  {
    using (MemoryStream input = new MemoryStream(data))
    {
      using (BinaryReader binaryReader = new BinaryReader(input))
      {
        // Reads in the same order Serialize writes; changing one order without the other mixes up
        // the fields.
        this.Reference = binaryReader.ReadByte();
        this.Slot = binaryReader.ReadByte();
        this.Duration = binaryReader.ReadSingle();
      }
    }
  }
}
