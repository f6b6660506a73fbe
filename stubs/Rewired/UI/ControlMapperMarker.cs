// Stand-in for the input library (Rewired): its remapping-UI namespace, Rewired.UI.ControlMapper. src/ imports the namespace but names none of its types.
namespace Rewired.UI.ControlMapper
{
    /// <summary>Makes the namespace exist for src/'s using directive; src/ calls nothing in it.</summary>
    public static class ControlMapperMarker
    {
    }
}
