// Stand-in for the tweening library (DG.Tweening): controlling a tween. Written from the calls in src/.
namespace DG.Tweening
{
    public static class TweenExtensions
    {
        /// <summary>Stops the tween and, for a sequence, every tween in it. A null tween is ignored.</summary>
        public static void Kill(this Tween t, bool complete = false)
        {
            if (t == null)
                return;

            t.IsActive = false;
            var sequence = t as Sequence;
            if (sequence != null)
            {
                foreach (var tween in sequence.Tweens)
                    Kill(tween, complete);
            }
        }
    }
}
