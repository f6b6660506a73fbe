// Stand-in for the game engine's API (UnityEngine.AI): its navigation namespace. src/ imports the namespace but names none of its types.
namespace UnityEngine.AI
{
    /// <summary>Makes the namespace exist for src/'s using directives; src/ calls nothing in it.</summary>
    public static class NavMesh
    {
    }
}
