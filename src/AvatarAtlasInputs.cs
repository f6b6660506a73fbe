using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// What the avatar atlas is built from: each player's avatar and the custom images downloaded.
/// </summary>
internal sealed class AvatarAtlasInputs
{
    public readonly IDictionary<string, AvatarDefinition> avatars;
    public readonly Dictionary<string, Texture2D> customTextures;

    public AvatarAtlasInputs(IDictionary<string, AvatarDefinition> avatars, Dictionary<string, Texture2D> customTextures)
    {
        this.avatars = avatars;
        this.customTextures = customTextures;
    }
}
