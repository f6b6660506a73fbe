using System.Collections.Generic;
using Svelto.DataStructures;
using UnityEngine;

/// <summary>
/// Makes avatar textures: the id of a generated avatar, the texture used when a custom image is
/// missing, and the atlas that packs all avatars side by side in one row.
/// </summary>
internal static class AvatarTextureFactory
{
    /// <summary>
    /// The same username, in any case, always gives the same non-negative id.
    /// </summary>
    public static int GetAvatarId(string username)
    {
        uint hash = 2166136261;
        string name = username.ToLowerInvariant();
        for (int i = 0; i < name.Length; i++)
        {
            hash ^= name[i];
            hash *= 16777619;
        }
        return (int)(hash & 0x7FFFFFFF);
    }

    public static Texture2D CreateDefaultTexture()
    {
        var texture = new Texture2D(1, 1);
        texture.SetPixel(0, 0, Color.white);
        texture.Apply();
        return texture;
    }

    public static void PackAtlas(Dictionary<string, Texture2D> textures, out Texture2D atlas, out ReadOnlyDictionary<string, Rect> rects)
    {
        int width = 0;
        int height = 0;
        foreach (var entry in textures)
        {
            width += entry.Value.width;
            height = Mathf.Max(height, entry.Value.height);
        }

        atlas = new Texture2D(Mathf.Max(width, 1), Mathf.Max(height, 1));
        var placed = new Dictionary<string, Rect>(textures.Count);
        int x = 0;
        foreach (var entry in textures)
        {
            Texture2D texture = entry.Value;
            for (int i = 0; i < texture.width; i++)
                for (int j = 0; j < texture.height; j++)
                    atlas.SetPixel(x + i, j, texture.GetPixel(i, j));

            placed.Add(entry.Key, new Rect((float)x / atlas.width, 0f, (float)texture.width / atlas.width, (float)texture.height / atlas.height));
            x += texture.width;
        }
        atlas.Apply();
        rects = new ReadOnlyDictionary<string, Rect>(placed);
    }
}
