using System.IO;
using UnityEngine;

/// <summary>
/// A robot submitted for upload: its id, name, description and thumbnail.
/// </summary>
internal sealed class LevelSource
{
    readonly int _id;
    readonly string _name;
    readonly string _description;
    readonly Texture2D _thumbnail;

    public LevelSource(int id, string name, string description, Texture2D thumbnail)
    {
        _id = id;
        _name = name;
        _description = description;
        _thumbnail = thumbnail;
    }

    /// <summary>
    /// The submission as the bytes sent: id, name, description, then the thumbnail's size and
    /// pixels (a size of 0 by 0 when there is none).
    /// </summary>
    public byte[] ToBytes()
    {
        using (var stream = new MemoryStream())
        using (var writer = new BinaryWriter(stream))
        {
            writer.Write(_id);
            writer.Write(_name ?? string.Empty);
            writer.Write(_description ?? string.Empty);
            if (_thumbnail == null)
            {
                writer.Write(0);
                writer.Write(0);
            }
            else
            {
                writer.Write(_thumbnail.width);
                writer.Write(_thumbnail.height);
                foreach (Color32 pixel in _thumbnail.GetPixels32())
                {
                    writer.Write(pixel.r);
                    writer.Write(pixel.g);
                    writer.Write(pixel.b);
                    writer.Write(pixel.a);
                }
            }
            writer.Flush();
            return stream.ToArray();
        }
    }
}
