// Stand-in for the tweening library (DG.Tweening): setting up tweens and sequences. Written from the calls in src/.
namespace DG.Tweening
{
    public static class TweenSettingsExtensions
    {
        public static T SetRecyclable<T>(this T t, bool recyclable) where T : Tween
        {
            if (t != null)
                t.IsRecyclable = recyclable;
            return t;
        }

        /// <summary>Adds the tween at the end of the sequence.</summary>
        public static Sequence Append(this Sequence s, Tween t)
        {
            if (s != null && t != null)
                s.Add(t);
            return s;
        }
    }
}
