using Svelto.DataStructures;
using UnityEngine;

/// <summary>
/// One texture holding every player's avatar, with each player's rectangle in it (in texture
/// coordinates, 0 to 1).
/// </summary>
internal sealed class AvatarAtlas
{
    public readonly Texture2D texture;
    public readonly ReadOnlyDictionary<string, Rect> rects;

    public AvatarAtlas(Texture2D texture, ReadOnlyDictionary<string, Rect> rects)
    {
        this.texture = texture;
        this.rects = rects;
    }
}
