using UnityEngine;

/// <summary>
/// The asset listing the preset avatars, by index.
/// </summary>
internal sealed class PresetAvatarMap : ScriptableObject
{
    public PresetAvatar[] Avatars;

    [System.Serializable]
    internal sealed class PresetAvatar
    {
        public Texture2D Texture;
    }
}
