// Stand-in for the tweening library (DG.Tweening): the base of tweens and sequences. Written from the calls in src/.
namespace DG.Tweening
{
    /// <summary>
    /// A tween. In this stand-in tweens do not animate over time: a tween sets its end value at once
    /// when it is made, so it is complete from the start.
    /// </summary>
    public abstract class Tween
    {
        /// <summary>The duration the tween was made with, in seconds (kept, not waited).</summary>
        public float Duration { get; internal set; }

        /// <summary>Whether the tween may be reused after it is killed (kept as set).</summary>
        public bool IsRecyclable { get; internal set; }

        /// <summary>True once the end value is set; always, since tweens finish at once.</summary>
        public bool IsComplete { get; internal set; }

        /// <summary>True until the tween is killed.</summary>
        public bool IsActive { get; internal set; }

        protected Tween()
        {
            IsActive = true;
        }
    }
}
