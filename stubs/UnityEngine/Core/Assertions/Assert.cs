// Stand-in for the game engine's API (UnityEngine.Assertions): its assertions namespace. src/ imports the namespace but names none of its types.
namespace UnityEngine.Assertions
{
    /// <summary>Makes the namespace exist for src/'s using directives; src/ calls nothing in it.</summary>
    public static class Assert
    {
    }
}
