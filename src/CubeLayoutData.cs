/*
 * Converts a cube layout, made of a slot count and a list of cubes, to and from a byte array using
 * BinaryWriter and BinaryReader. The stream holds a 16-bit slot count and then a 32-bit cube
 * count. Each cube follows with its three position components, a direction byte, and an up value
 * that is present only when the direction is not DownCenter. Deserialize must read the fields in
 * exactly the order Serialize writes them, since nothing in the stream marks where a field starts.
 */
using System.IO;
using System.Collections.Generic;

sealed class CubeLayoutData : SerializableBase
{
    public int SlotCount;
    public List<CubeData> Cubes;
    
    public CubeLayoutData()
    {
    }

    public CubeLayoutData(byte[] data) : base(data)
    {
    }

    public override byte[] Serialize()
    {
        byte[] array;
        using (MemoryStream memoryStream = new MemoryStream())
        {
            using (BinaryWriter binaryWriter = new BinaryWriter(memoryStream))
            {
                // SlotCount is narrowed to a short, so only values in -32768..32767 come back
                // unchanged.
                binaryWriter.Write((short)this.SlotCount);
                binaryWriter.Write(Cubes.Count);
                for (int i = 0; i < Cubes.Count; i++)
                {
                    CubeData ffield = Cubes[i];
                    
                    // Pack position
                    binaryWriter.Write(ffield.position.x);
                    binaryWriter.Write(ffield.position.y);
                    binaryWriter.Write(ffield.position.z);
                    binaryWriter.Write((byte)ffield.expandDirection);
                    // Cubes expanding DownCenter carry no up value; the reader tests the same
                    // condition so the following cubes stay aligned.
                    if (ffield.expandDirection != CubeData.Direction.DownCenter)
                    {
                        binaryWriter.Write(ffield.up);
                    }
                }

                array = memoryStream.ToArray();
            }
        }
        return array;
    }

    public override void Deserialize(byte[] data)
    {
        using (MemoryStream memoryStream = new MemoryStream(data))
        {
            using (BinaryReader binaryReader = new BinaryReader(memoryStream))
            {
                this.SlotCount = binaryReader.ReadInt16();
                int count = binaryReader.ReadInt32();
                Cubes = new List<CubeData>(count);
                for (int i = 0; i < count; i++)
                {
                    CubeData ff = new CubeData();
                    ff.position.x =                   binaryReader.ReadByte();
                    ff.position.y =                   binaryReader.ReadByte();
                    ff.position.z =                   binaryReader.ReadByte();
                    ff.expandDirection = (CubeData.Direction)binaryReader.ReadByte();
                    if (ff.expandDirection != CubeData.Direction.DownCenter)
                    {
                        ff.up = binaryReader.ReadInt32();
                    }
                    Cubes.Add(ff);
                }
            }
        }
    }
}
