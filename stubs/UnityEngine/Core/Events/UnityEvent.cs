// Stand-in for the game engine's API (UnityEngine.Events): its events namespace. src/ imports the namespace but names none of its types.
namespace UnityEngine.Events
{
    /// <summary>Makes the namespace exist for src/'s using directives; src/ calls nothing in it.</summary>
    public class UnityEvent
    {
    }
}
