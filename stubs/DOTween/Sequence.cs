// Stand-in for the tweening library (DG.Tweening): tweens played one after another. Written from the calls in src/.
using System.Collections.Generic;

namespace DG.Tweening
{
    /// <summary>
    /// Tweens played in order. Each tween here has already set its end value when it is appended,
    /// so a sequence is complete as soon as it is built; it keeps its tweens and their total duration.
    /// </summary>
    public sealed class Sequence : Tween
    {
        readonly List<Tween> _tweens = new List<Tween>();

        internal Sequence()
        {
            IsComplete = true;
        }

        /// <summary>The tweens appended, in order.</summary>
        public IList<Tween> Tweens
        {
            get { return _tweens.AsReadOnly(); }
        }

        internal void Add(Tween tween)
        {
            _tweens.Add(tween);
            Duration += tween.Duration;
        }
    }
}
