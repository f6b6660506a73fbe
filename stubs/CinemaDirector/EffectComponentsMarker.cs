// Stand-in for the cutscene library (CinemaDirector): its effects namespace, CinemaDirector.EffectComponents. src/ imports the namespace but names none of its types.
namespace CinemaDirector.EffectComponents
{
    /// <summary>Makes the namespace exist for src/'s using directives; src/ calls nothing in it.</summary>
    public static class EffectComponentsMarker
    {
    }
}
