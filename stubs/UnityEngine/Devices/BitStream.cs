// Stand-in for the game engine's API (UnityEngine): BitStream, the old networking's serialisation stream. Writes values in order into memory, or reads them back in the same order. Written from the calls in src/.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class BitStream
    {
        private readonly List<byte> m_Data;
        private int m_ReadPosition;

        /// <summary>A stream for writing.</summary>
        public BitStream()
        {
            m_Data = new List<byte>();
            isWriting = true;
        }

        /// <summary>A stream reading the given bytes.</summary>
        public BitStream(byte[] data)
        {
            m_Data = new List<byte>(data ?? new byte[0]);
            isWriting = false;
        }

        public bool isWriting { get; private set; }
        public bool isReading { get { return !isWriting; } }

        public byte[] ToArray() { return m_Data.ToArray(); }

        public void Serialize(ref bool value)
        {
            if (isWriting) m_Data.Add(value ? (byte)1 : (byte)0);
            else value = Read(1)[0] != 0;
        }

        public void Serialize(ref char value)
        {
            short s = (short)value;
            Serialize(ref s);
            value = (char)s;
        }

        public void Serialize(ref short value)
        {
            if (isWriting) m_Data.AddRange(BitConverter.GetBytes(value));
            else value = BitConverter.ToInt16(Read(2), 0);
        }

        public void Serialize(ref int value)
        {
            if (isWriting) m_Data.AddRange(BitConverter.GetBytes(value));
            else value = BitConverter.ToInt32(Read(4), 0);
        }

        public void Serialize(ref float value)
        {
            if (isWriting) m_Data.AddRange(BitConverter.GetBytes(value));
            else value = BitConverter.ToSingle(Read(4), 0);
        }

        public void Serialize(ref float value, float maxDelta) { Serialize(ref value); }

        public void Serialize(ref Vector3 value)
        {
            Serialize(ref value.x);
            Serialize(ref value.y);
            Serialize(ref value.z);
        }

        public void Serialize(ref Vector3 value, float maxDelta) { Serialize(ref value); }

        public void Serialize(ref Quaternion value)
        {
            Serialize(ref value.x);
            Serialize(ref value.y);
            Serialize(ref value.z);
            Serialize(ref value.w);
        }

        public void Serialize(ref Quaternion value, float maxDelta) { Serialize(ref value); }

        private byte[] Read(int count)
        {
            if (m_ReadPosition + count > m_Data.Count) throw new InvalidOperationException("Reading past the end of the BitStream");
            byte[] bytes = m_Data.GetRange(m_ReadPosition, count).ToArray();
            m_ReadPosition += count;
            return bytes;
        }
    }
}
