using System;

namespace Scoring
{
    /// <summary>
    /// The loading progress (0 to 1) that a client broadcasts to the others.
    /// </summary>
    internal sealed class ScoreChangedCommandData : SerializableBase
    {
        public float progress;

        public ScoreChangedCommandData(float progress)
        {
            this.progress = progress;
        }

        public override byte[] Serialize()
        {
            return BitConverter.GetBytes(progress);
        }

        public override void Deserialize(byte[] data)
        {
            progress = BitConverter.ToSingle(data, 0);
        }
    }
}
