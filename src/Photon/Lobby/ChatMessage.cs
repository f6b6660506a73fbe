using System;

namespace Photon.Lobby
{
    /// <summary>
    /// A timed message from the game server: the number of seconds it announces.
    /// </summary>
    internal sealed class ChatMessage : SerializableBase
    {
        public float aujc;

        public ChatMessage(byte[] data) : base(data)
        {
        }

        public override byte[] Serialize()
        {
            return BitConverter.GetBytes(aujc);
        }

        public override void Deserialize(byte[] data)
        {
            aujc = BitConverter.ToSingle(data, 0);
        }
    }
}
