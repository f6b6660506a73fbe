// Stand-in for the notifications library (Teak): its data namespace, Teak.Data. src/ imports the namespace but names none of its types; no notification is ever sent.
namespace Teak.Data
{
    /// <summary>Makes the namespace exist for src/'s using directive; src/ calls nothing in it.</summary>
    public static class TeakDataMarker
    {
    }
}
