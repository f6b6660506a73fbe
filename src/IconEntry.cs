/*
 * Pairs a texture with a name in a value type whose two fields are fixed at construction.
 */
using SocialServiceLayer;
using Svelto.Command;
using Svelto.Command.Dispatcher;

internal struct IconEntry
{
    public IconEntry(UnityEngine.Texture2D texture, string name)
    {
        Texture = texture;
        Name = name;
    }

    public readonly UnityEngine.Texture2D Texture;

    public readonly string Name;
}
