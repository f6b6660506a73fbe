/*
 * Holds five ship stat values and converts them to and from a compact binary form. Values are set
 * only through the constructor or Deserialize, since the setters are private; the byte-array
 * constructor hands the buffer to the base class.
 */
using Simulation;
using System.IO;
using UnityEngine;

internal sealed class ShipStatsSnapshot : SerializableBase
{
    private int health;
    private uint sequenceId;
    private uint timestamp;
    private int level;
    private int score;

    public ShipStatsSnapshot(int health, uint sequenceId, uint timestamp, int level, int score)
    {
        SetHealth(health);
        SetSequenceId(sequenceId);
        SetTimestamp(timestamp);
        SetLevel(level);
        SetScore(score);
    }

    public ShipStatsSnapshot(byte[] buffer) : base(buffer)
    {
    }

    public int GetHealth()
    {
        return health;
    }

    private void SetHealth(int value)
    {
        health = value;
    }

    public uint GetSequenceId()
    {
        return sequenceId;
    }

    private void SetSequenceId(uint value)
    {
        sequenceId = value;
    }

    public uint GetTimestamp()
    {
        return timestamp;
    }

    private void SetTimestamp(uint value)
    {
        timestamp = value;
    }

    public int GetLevel()
    {
        return level;
    }

    private void SetLevel(int value)
    {
        level = value;
    }

    public int GetScore()
    {
        return score;
    }

    private void SetScore(int value)
    {
        score = value;
    }

    public override byte[] Serialize()
    {
        using (var memoryStream = new MemoryStream())
        using (var writer = new BinaryWriter(memoryStream))
        {
            // The layout is 11 bytes: health, level and score take one byte each and sequenceId
            // and timestamp four each, in this order. The byte casts keep only the low 8 bits, so
            // values outside 0–255 don't round-trip: 300 comes back as 44, and -1 as 255.
            writer.Write((byte)GetHealth());
            writer.Write(GetSequenceId());
            writer.Write(GetTimestamp());
            writer.Write((byte)GetLevel());
            writer.Write((byte)GetScore());
            return memoryStream.ToArray();
        }
    }
    
    public override void Deserialize(byte[] buffer)
    {
        using (var memoryStream = new MemoryStream(buffer))
        using (var reader = new BinaryReader(memoryStream))
        {
            // Must read in the same order and widths that Serialize writes; a buffer shorter than
            // 11 bytes throws EndOfStreamException.
            SetHealth(reader.ReadByte());
            SetSequenceId(reader.ReadUInt32());
            SetTimestamp(reader.ReadUInt32());
            SetLevel(reader.ReadByte());
            SetScore(reader.ReadByte());
        }
    }
}
